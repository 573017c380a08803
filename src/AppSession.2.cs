/*
 * Holds the state of one session: search input, paging position, run flags, a settings object,
 * lists of targets, results, logs and ids, and insert, update and ignored counts. The constructor
 * gives every member a starting value, and SetData swaps in new result and log lists while
 * stamping the time.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public class AppSession
	{
		public string Code { get; set; }
		public string Name { get; set; }
		public string LastProcess { get; set; }
		public string SearchKeyword { get; set; }
		public string Category { get; set; }
		public int TargetLimit { get; set; }
		public bool IsDebug { get; set; }
		public bool IsLoadImage { get; set; }
		public int Page { get; set; }
		public int ScrollKe { get; set; }
		public bool IsProcessing { get; set; }
		public bool IsStopScroll { get; set; }
		public AppSettings Cfg { get; set; }
		public List<LeadTarget> Targets { get; set; }
		public List<Lead> Results { get; set; }
		public List<Log> Logs { get; set; }
		public List<string> ListIds { get; set; }
		public List<string> ListIdsStr { get; set; }
		public int JmlInsert { get; set; }
		public int JmlUpdate { get; set; }
		public int JmlIgnored { get; set; }
		public DateTime LastUpdate { get; set; }


		public AppSession(string code, string name, AppSettings cfg)
		{
			Code = code;
			Name = name;
			LastProcess = "";
			SearchKeyword = "";
			Category = global::Module1.SERT("팁팽팼팽팳퍸팈팹팪펿팹", 2008142680);
			// Paging and scrolling both start at 1, and the target limit starts at 10.
			TargetLimit = 10;
			IsDebug = false;
			IsLoadImage = false;
			Page = 1;
			ScrollKe = 1;
			IsProcessing = false;
			IsStopScroll = false;
			// The settings form edits its fields through this session's Cfg.
			Cfg = cfg;
			Targets = new List<LeadTarget>();
			Results = new List<Lead>();
			Logs = new List<Log>();
			ListIds = new List<string>();
			ListIdsStr = new List<string>();
			JmlInsert = 0;
			JmlUpdate = 0;
			JmlIgnored = 0;
			// LastUpdate is kept in UTC and is stamped again by SetData.
			LastUpdate = DateTime.UtcNow;
		}

		public void SetData(List<Lead> results, List<Log> logs)
		{
			// The caller's list instances are kept, not copies, so later changes to those lists
			// show up here.
			Results = results;
			Logs = logs;
			LastUpdate = DateTime.UtcNow;
		}
	}
}
