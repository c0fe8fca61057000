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
            _searchSFB.SendFileStructureRequest("/");
            // The state is set after the request is sent. ProcessNextStep reads it to decide how
            // to handle whatever the device lists next.
            _State = Pulling.Monthly;
        }

        private void SearchPacket(object sender, PacketEventArgs e)
        {
            // ShouldStop also splits the packet into lines and queues them for DataThread. The
            // stop test runs only after those lines are queued.
            if (fileProcessor.ShouldStop(e.Bytes))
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
                // This branch never calls GotFileDirectories, so the walk does not move on to the
                // time files from here.
                SaveTimedFiles();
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

        }

        protected virtual void SearchSuccess(string fileName, int lineCount)
        {

        }



        protected virtual void GotMonthlyDirectories()
        {
            // With no monthly folders, SearchFailed is reported here, and NextMonthlyDir then
            // reports a second failure.
            if (_MonthlyDirectories.Count < 1)
            {
                SearchFailed("No Directories Found!");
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
            // Every download writes to the same local path, so each file replaces the previous
            // one.
            _searchSFB.StartFileReceive(_MonthlyDirectories[currentMonthlyDirectory].dailyDirectories[currentDailyDirectory].timeFiles[currentFile], GeneralLib.SAVE_FILES_PATH + LogFinder.SEARCH_FILE_NAME);
            _State = Pulling.Data;
            // The reset clears queued lines, the leftover partial line and the stop counters, so
            // each file is measured on its own.
            fileProcessor.Reset();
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
            // The count restarts on every call, so line numbers are relative to this run of the
            // thread.
            int LineNum = 0;
            if (_State == Pulling.Data)
            {
                // Each call dequeues at most one line. An empty queue with EndOfFile still false
                // returns without doing anything.
                if (fileProcessor.TryDequeue(out string nextLine))
                {
                    if (SearchData(nextLine, ++LineNum))
                    {
                        // The download is cancelled once a line matches, and the state machine
                        // then advances.
                        searchThread = null;
                        _searchSFB.CancelProcess();
                        ProcessNextStep();
                    }
                }
                else if (EndOfFile)
                {
                    // End of file is checked only when the queue is empty, so every queued line is
                    // searched first.
                    ManageEndOfFile(LineNum);
                    searchThread = null;
                    ProcessNextStep();
                }
            }
            searchThread = null;
        }

    }

    class SearchForTime : SearchType
    {
        DateTime TargetTime;
        DateTime SearchStartTime;
        DateTime SearchEndTime;

        public SearchForTime(SFBLib sfb, StopAt stopWithin, DateTime Target, SearchLine advSearch = null) : base(sfb, stopWithin, advSearch)
        {
            TargetTime = Target;
            // The window runs from one day before the target to one day after it. For a target of
            // 10:00 on the 5th, it covers 10:00 on the 4th to 10:00 on the 6th.
            SearchStartTime = Target.AddDays(-1);
            SearchEndTime = Target.AddDays(1);
        }
    }

    class SearchForRange : SearchType
    {
        DateTime StartTime;
        DateTime EndTime;

        public SearchForRange(DateTime startTime, DateTime EndTime, SFBLib sfb, StopAt searchWithin, SearchLine searchFor) : base(sfb, searchWithin, searchFor)
        {

        }
    }
}
