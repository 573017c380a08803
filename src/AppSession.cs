/*
 * AppSession holds the mutable state of one run: its code and name, search inputs, paging
 * positions, status flags, a settings object, five lists and three counters, plus a last-update
 * timestamp. The constructor fills every value with a default, so a new session starts with empty
 * strings, zero counters and empty, non-null lists. Each property is a plain pass-through to its
 * backing field, with no checks, locking or change notification. SetData is the only method that
 * changes several values together: it swaps in new result and log lists and refreshes the
 * timestamp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Obsalin.Dto;

namespace Obsalin
{
    public class AppSession
    {
        /// <summary>
        /// Every backing field carries DebuggerBrowsable Never, which hides it from debugger
        /// variable views so each value appears once, through its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string code;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string lastProcess;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string searchKeyword;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string category;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int targetLimit;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDebug;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isLoadImage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int page;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int scrollKe;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isProcessing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isStopScroll;

        /// <summary>
        /// Cfg is whatever AppSettings value the constructor receives. Nothing in this class checks
        /// it or fills it in, so it can be null if the caller passes null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AppSettings cfg;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<LeadTarget> targets;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Lead> results;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Log> logs;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> listIds;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> listIdsStr;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int jmlInsert;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int jmlUpdate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int jmlIgnored;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime lastUpdate;

        /// <summary>
        /// The setters here and below accept any value, including null for the strings and lists
        /// and negative numbers for the ints, so callers must keep values in range themselves.
        /// </summary>
        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string LastProcess
        {
            get { return this.lastProcess; }
            set { this.lastProcess = value; }
        }

        public string SearchKeyword
        {
            get { return this.searchKeyword; }
            set { this.searchKeyword = value; }
        }

        public string Category
        {
            get { return this.category; }
            set { this.category = value; }
        }

        public int TargetLimit
        {
            get { return this.targetLimit; }
            set { this.targetLimit = value; }
        }

        public bool IsDebug
        {
            get { return this.isDebug; }
            set { this.isDebug = value; }
        }

        public bool IsLoadImage
        {
            get { return this.isLoadImage; }
            set { this.isLoadImage = value; }
        }

        public int Page
        {
            get { return this.page; }
            set { this.page = value; }
        }

        public int ScrollKe
        {
            get { return this.scrollKe; }
            set { this.scrollKe = value; }
        }

        public bool IsProcessing
        {
            get { return this.isProcessing; }
            set { this.isProcessing = value; }
        }

        public bool IsStopScroll
        {
            get { return this.isStopScroll; }
            set { this.isStopScroll = value; }
        }

        public AppSettings Cfg
        {
            get { return this.cfg; }
            set { this.cfg = value; }
        }

        public List<LeadTarget> Targets
        {
            get { return this.targets; }
            set { this.targets = value; }
        }

        public List<Lead> Results
        {
            get { return this.results; }
            set { this.results = value; }
        }

        public List<Log> Logs
        {
            get { return this.logs; }
            set { this.logs = value; }
        }

        public List<string> ListIds
        {
            get { return this.listIds; }
            set { this.listIds = value; }
        }

        public List<string> ListIdsStr
        {
            get { return this.listIdsStr; }
            set { this.listIdsStr = value; }
        }

        public int JmlInsert
        {
            get { return this.jmlInsert; }
            set { this.jmlInsert = value; }
        }

        public int JmlUpdate
        {
            get { return this.jmlUpdate; }
            set { this.jmlUpdate = value; }
        }

        public int JmlIgnored
        {
            get { return this.jmlIgnored; }
            set { this.jmlIgnored = value; }
        }

        public DateTime LastUpdate
        {
            get { return this.lastUpdate; }
            set { this.lastUpdate = value; }
        }

        /// <summary>
        /// Defaults set here: LastProcess and SearchKeyword are empty, TargetLimit is 10, Page and
        /// ScrollKe both start at 1, and every flag is false. The five lists are new and empty, and
        /// JmlInsert, JmlUpdate and JmlIgnored are 0.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            this.Code = code;
            this.Name = name;
            this.LastProcess = "";
            this.SearchKeyword = "";
            // Category is the only default produced by a method call, Module1.SERT, instead of a
            // literal, and it is evaluated once for each new session.
            this.Category = Module1.SERT("", 1861380760);
            this.TargetLimit = 10;
            this.IsDebug = false;
            this.IsLoadImage = false;
            this.Page = 1;
            this.ScrollKe = 1;
            this.IsProcessing = false;
            this.IsStopScroll = false;
            this.Cfg = cfg;
            // Each session gets its own new lists, so two sessions built from the same arguments
            // never share list instances unless a caller later assigns one to both.
            this.Targets = new List<LeadTarget>();
            this.Results = new List<Lead>();
            this.Logs = new List<Log>();
            this.ListIds = new List<string>();
            this.ListIdsStr = new List<string>();
            this.JmlInsert = 0;
            this.JmlUpdate = 0;
            this.JmlIgnored = 0;
            // LastUpdate uses UTC, so any comparison against it should also use UTC times.
            this.LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// SetData replaces Results and Logs with the given list instances rather than appending to
        /// them, so the previous contents are no longer reachable through the session. Null
        /// arguments are accepted and leave those lists null. Targets, ListIds, ListIdsStr and the
        /// counters are left unchanged.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            this.Results = results;
            this.Logs = logs;
            // The timestamp changes only here and in the constructor. Assigning Results or Logs
            // directly through their setters does not update it.
            this.LastUpdate = DateTime.UtcNow;
        }
    }
}
