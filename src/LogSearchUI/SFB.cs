/*
 * Models the device's log tree as typed wrappers over listing entries: monthly folders named
 * yyyy_mm, daily folders named dd_LOG_nn, and timed log files whose names carry a start time and a
 * log number. Each wrapper copies the entry's name and bytes and parses the name with a static
 * regex. The matching static Is checks use the same regex, so callers can filter raw entries
 * before wrapping them. Each level implements IComparable so its lists sort in time order. Months
 * hold their sorted days and days hold their sorted files, filled as the search walk lists each
 * level.
 */
using TalnoLin;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace LogSearchUI
{
    /// <summary>
    /// Directory class of SFB. inherits the file info class.
    /// Contains files & subdirectories.
    /// </summary>
    class SFBDirectory : SFBFileInfo
    {
        // Lists of files, and subdirectories.
        List<SFBFileInfo> files = new List<SFBFileInfo>();

        /// <summary>
        /// Copy a parameter file and turn it into a directory.
        /// </summary>
        public SFBDirectory(SFBFileInfo parent) : base(parent._fileName, parent.FileBytes(), parent.FileType == "DIRECTORY" ? 3 : 5)
        {
            // The base constructor is given code 3 only when the entry's FileType is DIRECTORY, so
            // any other entry throws here before the object is used.
            if (_type != 3)
            {
                throw new ArgumentException("Error! Cannot create SFBDirectory with non-Directory!");
            }
            files = new List<SFBFileInfo>();
        }

        /// <summary>
        /// Add files.
        /// </summary>
        public void AddFiles(IEnumerable<SFBFileInfo> newFiles)
        {
            files.AddRange(newFiles);
        }

        /// <summary>
        /// Add a file.
        /// </summary>
        public void AddFile(SFBFileInfo file)
        {
            files.Add(file);
        }

        /// <summary>
        /// Grab all subdirectories.
        /// </summary>
        /// <returns>List of subdirectories</returns>
        public List<SFBFileInfo> GrabDirectories()
        {
            // Only children added as SFBDirectory count here; a plain SFBFileInfo passed to
            // AddFile appears in neither this list nor GrabFiles.
            return files.Where(f => f is SFBDirectory).ToList();
        }

        public List<SFBFileInfo> GrabFiles()
        {
            return files.Where(f => f is SFBTimeFile).ToList();
        }
    }

    class MonthlySFBDirectory : SFBFileInfo, IComparable
    {
        /// <summary>
        /// The pattern is not anchored, so any name containing yyyy_mm anywhere matches; 0000_NA is
        /// matched as its own case and gets year and month 0.
        /// </summary>
        static Regex monthName = new Regex(@"(?<year>\d\d\d\d)_(?<month>\d\d)|(?<default>0000_NA)");

        public static bool IsMonthlyDirectory(SFBFileInfo file)
        {
            return IsMonthlyDirectory(file.FileName);
        }

        public static bool IsMonthlyDirectory(String name)
        {
            return monthName.IsMatch(name);
        }

        public int Year { get; private set; }
        public int Month { get; private set; }

        public List<DailySFBDirectory> dailyDirectories = new List<DailySFBDirectory>();

        /// <summary>
        /// Unlike SFBDirectory, this constructor does not check the entry type, and a name matching
        /// neither branch leaves Year and Month at 0, so such folders sort first along with
        /// 0000_NA.
        /// </summary>
        public MonthlySFBDirectory(SFBFileInfo parent) : base(parent._fileName, parent.FileBytes(), parent.FileType == "DIRECTORY" ? 3 : 5)
        {
            
            var matches = monthName.Match(parent.FileName);
            if (matches.Groups["default"].Success)
            {
                // guaranteed default is 4 numbers
                Year = 0;
                Month = 0;
            }
            else if (matches.Groups["year"].Success)
            {
                Year = int.Parse(matches.Groups["year"].Value);
                Month = int.Parse(matches.Groups["month"].Value);
            }
        }

        /// <summary>
        /// Add new daily files. 
        /// </summary>
        public void AddDailyDirectories(IEnumerable<DailySFBDirectory> newFiles)
        {
            dailyDirectories.AddRange(newFiles);
            // Sorting after every add keeps the days ordered by day, then log number, so the walk
            // visits them in that order.
            dailyDirectories.Sort();
        }

        public int CompareTo(object obj)
        {
            var other = obj as MonthlySFBDirectory;
            if (other == null)
            {
                throw new ArgumentException("Cannont compare dir to Monthly Directory.");
            }
            else
            {
                // For example, 2023_12 sorts before 2024_01 because their years differ; the month
                // is compared only when the years are equal.
                if (Year == other.Year)
                {
                    return Month.CompareTo(other.Month);
                }
                else
                {
                    return Year.CompareTo(other.Year);
                }
            }
        }
    }

    class DailySFBDirectory : SFBFileInfo, IComparable
    {
        /// <summary>
        /// A bare LOG_nn name gets Day 0, so it sorts ahead of every dated day in its month.
        /// </summary>
        static Regex dayName = new Regex(@"(?<day>\d\d)_LOG_(?<lognum>\d\d)|LOG_(?<default>\d\d)");
        
        public static bool IsDailyDirectory(SFBFileInfo file)
        {
            return IsDailyDirectory(file.FileName);
        }

        public static bool IsDailyDirectory(String name)
        {
            return dayName.IsMatch(name);
        }


        public int Day { get; private set; }
        public int LogNum { get; private set; }

        public List<SFBTimeFile> timeFiles = new List<SFBTimeFile>();
        public DailySFBDirectory(SFBFileInfo parent) : base(parent._fileName, parent.FileBytes(), parent.FileType == "DIRECTORY" ? 3 : 5)
        {
            var matches = dayName.Match(parent.FileName);
            // For LOG_07 only the second alternative matches, giving Day 0 and LogNum 7; for
            // 15_LOG_03 the first one matches, giving Day 15 and LogNum 3.
            if (matches.Groups["default"].Success)
            {
                // guaranteed default is 2 numbers
                Day = 0;
                LogNum = int.Parse(matches.Groups["default"].Value);
            }
            else if (matches.Groups["day"].Success)
            {
                Day = int.Parse(matches.Groups["day"].Value);
                LogNum = int.Parse(matches.Groups["lognum"].Value);
            }
        }

        /// <summary>
        /// Add new daily files. 
        /// </summary>
        public void AddTimedFiles(IEnumerable<SFBTimeFile> newFiles)
        {
            timeFiles.AddRange(newFiles);
            timeFiles.Sort();
        }

        public int CompareTo(object obj)
        {
            var other = obj as DailySFBDirectory;
            if (other == null)
            {
                throw new ArgumentException("Cannot compare dir to Daily Directory.");
            }
            else
            {
                // Within a month, 03_LOG_01 precedes 03_LOG_02, which precedes 04_LOG_01.
                if (Day == other.Day)
                {
                    return LogNum.CompareTo(other.LogNum);
                }
                else
                {
                    return Day.CompareTo(other.Day);
                }
            }
        }
    }

    class SFBTimeFile : SFBFileInfo, IComparable
    {

        /// <summary>
        /// A full name such as 20240315_142530_Log02.txt carries the start time and the log number;
        /// a short Log02.txt carries only the number.
        /// </summary>
        static Regex TimeStr = new Regex(@"(?<year>\d\d\d\d)(?<month>\d\d)(?<day>\d\d)_(?<hour>\d\d)(?<min>\d\d)(?<sec>\d\d)_Log(?<logNum>\d\d).txt|Log(?<defaultlogNum>\d\d).txt");
        public int LogNum;

        public DateTime estimatedStartTime { get; private set; } = DateTime.MinValue;

        public List<String> lines { get; set; }

        public DateTime foundStartTime { get; private set; } = DateTime.MinValue;

        public SFBTimeFile(SFBFileInfo parent) : base(parent._fileName, parent.FileBytes(), parent.FileType == "FILE" ? 5 : 3)
        {
            // This is the mirror of the directory check: code 5 is passed only for a FILE entry,
            // so a directory entry throws here.
            if (_type != 5)
            {
                throw new ArgumentException("Error! Cannot create SFBTimeFile with non-File!");
            }
            // Besides returning the start time, this call sets LogNum.
            estimatedStartTime = ConvertFileNameToDate(parent._fileName);
        }

        public static bool IsTimeFile(SFBFileInfo file)
        {
            return IsTimeFile(file.FileName);
        }

        public static bool IsTimeFile(String name)
        {
            return TimeStr.IsMatch(name);
        }

        public DateTime ConvertFileNameToDate(String date)
        {
            var matches = TimeStr.Match(date);
            // Every part must parse. Digits that form no real date, such as month 13, make the
            // DateTime constructor throw ArgumentOutOfRangeException.
            if (matches.Groups["year"].Success && int.TryParse(matches.Groups["year"].Value, out int year) && int.TryParse(matches.Groups["month"].Value, out int month)
                && int.TryParse(matches.Groups["day"].Value, out int day) && int.TryParse(matches.Groups["hour"].Value, out int hour) && int.TryParse(matches.Groups["min"].Value, out int min)
                && int.TryParse(matches.Groups["sec"].Value, out int sec) && int.TryParse(matches.Groups["logNum"].Value, out int log))
            {
                LogNum = log;
                return new DateTime(year, month, day, hour, min, sec);
            }
            else if (matches.Groups["defaultlogNum"].Success)
            {
                LogNum = int.Parse(matches.Groups["defaultlogNum"].Value);
            }
            // Short names, and names matching neither form, return MinValue, so they sort ahead of
            // every dated file. A name matching neither form also leaves LogNum at 0.
            return DateTime.MinValue;
        }

        public int CompareTo(object obj)
        {
            var other = obj as SFBTimeFile;
            if (other == null)
            {
                throw new ArgumentException("Cannot compare file to SFB Time File.");
            }
            else
            {
                // Equal start times fall back to the log number. For example, two short names both
                // at MinValue order Log01.txt before Log02.txt.
                if (estimatedStartTime == other.estimatedStartTime)
                {
                    return LogNum.CompareTo(other.LogNum);
                }
                return estimatedStartTime.CompareTo(other.estimatedStartTime);
            }
        }
    }
}
