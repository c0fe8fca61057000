using TorvaVo;
using TalnoLin;
using GenericUILib;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace LogSearchUI
{
    class Search
    {

        private StopAt _CheckStop;

        public Search()
        {
        }

        enum LookForType
        {
            Time,
            Text,
            Both
        }

        enum SearchType
        {
            SearchForTime,
            SearchRange,
            SearchAll
        }


        
    }

    class SearchType
    {
        public SFBLib _searchSFB;
        public StopAt fileProcessor;
        public SearchLine advancedSearch;

        public bool FileFound { get; protected set; }
        public string FoundFileName { get; protected set; } = "";

        /// <summary>
        /// Told of each file found, with its matching lines, and of the end of the walk, with why
        /// it ended.
        /// </summary>
        public Action<string, List<string>> Found;
        public Action<string> Finished;
        public bool Done { get; private set; }

        Thread searchThread;

        protected enum Pulling
        {
            Monthly,
            Daily,
            Files,
            Data
        }
        protected List<MonthlySFBDirectory> _MonthlyDirectories = new List<MonthlySFBDirectory>();
        protected int currentMonthlyDirectory;
        protected int currentDailyDirectory;
        protected int currentFile;
        protected Pulling _State;

        protected bool EndOfFile;
        // Set once a line has decided the file; its pull is cancelled at the next packet.
        protected bool FileDecided;

        /// <summary>
        /// How far the walk is, in percent: the months done and the part of the current month's
        /// days. The walk sets it as it asks for each month and day.
        /// </summary>
        public int Progress { get; private set; }

        public SearchType(SFBLib sfb, StopAt searchWithin, SearchLine searchFor)
        {
            _searchSFB = sfb;
            fileProcessor = searchWithin;
            advancedSearch = searchFor;
        }

        protected void SaveMonthlyDirectories()
        {
            // Only entries that are directories and whose names match the monthly pattern are
            // kept. The list is sorted by year, then month, so the walk goes oldest month first.
            _MonthlyDirectories.AddRange(_searchSFB.RetrievedFiles
                .Where(x => x.FileType == "DIRECTORY" && MonthlySFBDirectory.IsMonthlyDirectory(x))
                .Select(x => new MonthlySFBDirectory(x)));
            _MonthlyDirectories.Sort();
        }
        protected void SaveDailyDirectories()
        {
            // The daily folders are attached to the month now being walked. AddDailyDirectories
            // sorts them by day, then by log number.
            _MonthlyDirectories[currentMonthlyDirectory].AddDailyDirectories(
                _searchSFB.RetrievedFiles
                .Where(x => x.FileType == "DIRECTORY" && DailySFBDirectory.IsDailyDirectory(x))
                .Select(x => new DailySFBDirectory(x)));
        }

        protected void SaveTimedFiles()
        {
            // Only files whose names match the timed-file pattern are kept. They are sorted by
            // start time from the file name, then by log number.
            _MonthlyDirectories[currentMonthlyDirectory].dailyDirectories[currentDailyDirectory].AddTimedFiles(
                _searchSFB.RetrievedFiles.Where(x => x.FileType == "FILE" && SFBTimeFile.IsTimeFile(x))
                .Select(x => new SFBTimeFile(x)));
        }

        public virtual void StartSearch()
        {

            // The handler is attached before the root request is sent, so every packet from this
            // search passes through the stop check.
            _searchSFB.NewPacketReceived += SearchPacket;
            if (!_searchSFB.SendFileStructureRequest("/"))
            {
                SearchFailed("The device's file system is busy.");
                return;
            }
            // The state is set after the request is sent. ProcessNextStep reads it to decide how
            // to handle whatever the device lists next.
            _State = Pulling.Monthly;
        }

        private void SearchPacket(object sender, PacketEventArgs e)
        {
            // ShouldStop also splits the packet into lines and queues them for DataThread. The
            // stop test runs only after those lines are queued. The pull is cancelled here, before
            // the packet is acknowledged, so the device sends nothing more of the file.
            if (fileProcessor.ShouldStop(e.Bytes) || FileDecided)
            {
                _searchSFB.CancelProcess();
                // Setting this flag makes DataThread treat the file as finished, even though the
                // device stopped sending before the file's end.
                EndOfFile = true;
            }
        }

        /// <summary>
        /// One step per device reply. The state set by the last Pull call decides whether the
        /// listing is treated as months, days, files, or file data.
        /// </summary>
        public void ProcessNextStep()
        {
            if (_State == Pulling.Monthly)
            {
                SaveMonthlyDirectories();
                GotMonthlyDirectories();
            }
            else if (_State == Pulling.Daily)
            {
                SaveDailyDirectories();
                GotDailyDirectories();
            }
            else if (_State == Pulling.Files)
            {
                SaveTimedFiles();
                GotFileDirectories();
            }
            else
            {
                GotFileData();
            }
        }

        public virtual void SearchRequestFailed(SFBEventArgs e)
        {
            // Only outright failure states stop the search. Any other event state is ignored.
            if (e.SFBEventState == SFBState.GetFileStructure || e.SFBEventState == SFBState.PullFilesFrom)
            {
                SearchFailed(e.Reason);
            }
        }

        protected virtual void SearchFailed(string reason)
        {
            // Every failure ends the walk, and so does the last directory.
            if (Done)
            {
                return;
            }
            Done = true;
            Progress = 100;
            _searchSFB.NewPacketReceived -= SearchPacket;
            Finished?.Invoke(reason);
        }

        protected virtual void SearchSuccess(string fileName, int lineCount)
        {
            Found?.Invoke(fileName, advancedSearch?.FoundLines);
        }



        protected virtual void GotMonthlyDirectories()
        {
            // With no monthly folders, the search fails here.
            if (_MonthlyDirectories.Count < 1)
            {
                SearchFailed("No Directories Found!");
                return;
            }
            // The index starts at -1 because NextMonthlyDir pre-increments, so the first call
            // lands on index 0.
            currentMonthlyDirectory = -1;
            NextMonthlyDir();
        }
        protected virtual void NextMonthlyDir()
        {
            // The index is incremented before the bound check. Once it passes the last month, the
            // search fails with "No more directories."
            if (++currentMonthlyDirectory < _MonthlyDirectories.Count)
            {
                PullMonthlyDir();
            }
            else
            {
                SearchFailed("No more directories to check.");
            }
        }

        protected void PullMonthlyDir()
        {
            // The state moves to Daily before the request goes out, so the reply listing is parsed
            // as day folders of this month.
            _State = Pulling.Daily;
            Progress = 100 * currentMonthlyDirectory / _MonthlyDirectories.Count;
            _searchSFB.SendFileStructureRequest(_MonthlyDirectories[currentMonthlyDirectory].GetFullFileName());
        }

        protected virtual void GotDailyDirectories()
        {
            // A month with no day folders is skipped, and the walk goes straight to the next
            // month.
            if (_MonthlyDirectories[currentMonthlyDirectory].dailyDirectories.Count > 0)
            {
                currentDailyDirectory = -1;
                NextDailyDir();
            }
            else
            {
                NextMonthlyDir();
            }
        }

        protected virtual void NextDailyDir()
        {
            // After the last day of a month, the walk moves to the next month, which restarts the
            // day index through GotDailyDirectories.
            if (++currentDailyDirectory < _MonthlyDirectories[currentMonthlyDirectory].dailyDirectories.Count)
            {
                PullDailyDir();
            }
            else
            {
                NextMonthlyDir();
            }
        }

        protected void PullDailyDir()
        {
            // The state moves to Files before the request goes out, so the reply is parsed as
            // timed files of this day.
            _State = Pulling.Files;
            Progress = (100 * currentMonthlyDirectory + 100 * currentDailyDirectory / _MonthlyDirectories[currentMonthlyDirectory].dailyDirectories.Count) / _MonthlyDirectories.Count;
            _searchSFB.SendFileStructureRequest(_MonthlyDirectories[currentMonthlyDirectory].dailyDirectories[currentDailyDirectory].GetFullFileName());
        }

        protected virtual void GotFileDirectories()
        {
            // A day with no timed files is skipped, and the walk goes to the next day.
            if (_MonthlyDirectories[currentMonthlyDirectory].dailyDirectories[currentDailyDirectory].timeFiles.Count > 0)
            {
                currentFile = -1;
                NextTimeFile();
            }
            else
            {
                NextDailyDir();
            }
        }

        protected void NextTimeFile()
        {
            // After the last file of a day, the walk moves to the next day folder.
            if (++currentFile < _MonthlyDirectories[currentMonthlyDirectory].dailyDirectories[currentDailyDirectory].timeFiles.Count)
            {
                PullTimeFile();
            }
            else
            {
                NextDailyDir();
            }
        }

        protected void PullTimeFile()
        {
            // The reset clears queued lines, the leftover partial line, the stop counters and the
            // file's result before the pull starts, so each file is measured on its own.
            EndOfFile = false;
            FileDecided = false;
            fileProcessor.Reset();
            advancedSearch.Reset();
            _State = Pulling.Data;
            // Every download writes to the same local path, so each file replaces the previous
            // one.
            _searchSFB.StartFileReceive(_MonthlyDirectories[currentMonthlyDirectory].dailyDirectories[currentDailyDirectory].timeFiles[currentFile], GeneralLib.SAVE_FILES_PATH + LogFinder.SEARCH_FILE_NAME);
            // A background thread, so an unfinished search does not keep the process alive after
            // the form closes.
            searchThread = new Thread(new ThreadStart(DataThread))
            {
                IsBackground = true
            };
            searchThread.Start();
        }

        protected virtual void GotFileData()
        {
            EndOfFile = true;
        }

        protected virtual bool SearchData(string nextLine, int linesProcessed)
        {
            if (advancedSearch.LineFound(nextLine))
            {
                // A line can match without the search being complete. SearchSuccess is reported
                // only when the finder says the whole search succeeded.
                if (advancedSearch.SearchSuccess)
                {
                    // The reported line number counts from 1 within the current file.
                    SearchSuccess(_MonthlyDirectories[currentMonthlyDirectory].dailyDirectories[currentDailyDirectory].timeFiles[currentFile].GetFullFileName(), linesProcessed);
                }
                return true;
            }
            return false;
        }


        protected void ManageEndOfFile(int linesProcessed)
        {
            // At the end of a file, success is reported only if an earlier line already completed
            // the search.
            if (advancedSearch.SearchSuccess)
            {
                SearchSuccess(_MonthlyDirectories[currentMonthlyDirectory].dailyDirectories[currentDailyDirectory].timeFiles[currentFile].GetFullFileName(), linesProcessed);
            }
        }


        protected void DataThread()
        {
            // One thread a file, so line numbers count from 1 within the file.
            int LineNum = 0;
            while (_State == Pulling.Data && !Done)
            {
                // EndOfFile is read before the queue, so every line queued before it was set is
                // searched first.
                bool endOfFile = EndOfFile;
                if (fileProcessor.TryDequeue(out string nextLine))
                {
                    // Once a line decides the file, the rest of its lines are dropped, and the
                    // next packet cancels the download.
                    if (!FileDecided && SearchData(nextLine, ++LineNum))
                    {
                        FileDecided = true;
                    }
                }
                else if (endOfFile)
                {
                    if (!FileDecided)
                    {
                        ManageEndOfFile(LineNum);
                    }
                    // The pull is over (done or cancelled), so the walk moves to the next file.
                    searchThread = null;
                    NextTimeFile();
                    return;
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
            searchThread = null;
        }

    }

    /// <summary>
    /// Finds the log running at the target time from the start times in the file names: the
    /// months, days and files of the window are listed, and no file is pulled.
    /// </summary>
    class SearchForTime : SearchType
    {
        protected DateTime TargetTime;
        protected DateTime SearchStartTime;
        protected DateTime SearchEndTime;
        // The timed files of the walked days that start within the window.
        protected List<SFBTimeFile> FilesInWindow = new List<SFBTimeFile>();

        public SearchForTime(SFBLib sfb, StopAt stopWithin, DateTime Target, SearchLine advSearch = null) : base(sfb, stopWithin, advSearch)
        {
            TargetTime = Target;
            // The window runs from one day before the target to one day after it. For a target of
            // 10:00 on the 5th, it covers 10:00 on the 4th to 10:00 on the 6th.
            SearchStartTime = Target.AddDays(-1);
            SearchEndTime = Target.AddDays(1);
        }

        // Dates compare as yyyymmdd numbers, so a month (day 0) or a misnamed day never throws.
        static int DateKey(int year, int month, int day) => (year * 100 + month) * 100 + day;

        protected override void GotMonthlyDirectories()
        {
            if (_MonthlyDirectories.Count > 0)
            {
                // Months outside the window are left out; with none left the walk ends at once.
                _MonthlyDirectories.RemoveAll(m => DateKey(m.Year, m.Month, 0) < DateKey(SearchStartTime.Year, SearchStartTime.Month, 0)
                    || DateKey(m.Year, m.Month, 0) > DateKey(SearchEndTime.Year, SearchEndTime.Month, 0));
                if (_MonthlyDirectories.Count == 0)
                {
                    SearchFailed("No log folder in that time.");
                    return;
                }
            }
            base.GotMonthlyDirectories();
        }

        protected override void GotDailyDirectories()
        {
            var month = _MonthlyDirectories[currentMonthlyDirectory];
            month.dailyDirectories.RemoveAll(d => DateKey(month.Year, month.Month, d.Day) < DateKey(SearchStartTime.Year, SearchStartTime.Month, SearchStartTime.Day)
                || DateKey(month.Year, month.Month, d.Day) > DateKey(SearchEndTime.Year, SearchEndTime.Month, SearchEndTime.Day));
            base.GotDailyDirectories();
        }

        protected override void GotFileDirectories()
        {
            FilesInWindow.AddRange(_MonthlyDirectories[currentMonthlyDirectory].dailyDirectories[currentDailyDirectory].timeFiles
                .Where(f => f.estimatedStartTime >= SearchStartTime && f.estimatedStartTime <= SearchEndTime));
            NextDailyDir();
        }

        /// <summary>
        /// The log running at the target is the one that started last before it (all of them
        /// when several started then).
        /// </summary>
        protected virtual IEnumerable<SFBTimeFile> FilesFound()
        {
            var before = FilesInWindow.Where(f => f.estimatedStartTime <= TargetTime).ToList();
            return before.Where(f => f.estimatedStartTime == before.Max(b => b.estimatedStartTime));
        }

        protected override void SearchFailed(string reason)
        {
            // At the end of the walk the files found are reported, then the end.
            if (!Done)
            {
                foreach (var file in FilesFound().ToList())
                {
                    SearchSuccess(file.GetFullFileName(), 0);
                }
            }
            base.SearchFailed(reason);
        }
    }

    /// <summary>
    /// Every log running in the range: the one running at its start and those started within it.
    /// </summary>
    class SearchForRange : SearchForTime
    {
        DateTime StartTime;
        DateTime EndTime;

        public SearchForRange(DateTime startTime, DateTime EndTime, SFBLib sfb, StopAt searchWithin, SearchLine searchFor) : base(sfb, searchWithin, startTime, searchFor)
        {
            StartTime = startTime;
            this.EndTime = EndTime;
            SearchEndTime = EndTime;
        }

        protected override IEnumerable<SFBTimeFile> FilesFound()
        {
            return base.FilesFound().Concat(FilesInWindow.Where(f => f.estimatedStartTime > StartTime && f.estimatedStartTime <= EndTime));
        }
    }
}
