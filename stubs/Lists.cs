// Stand-in for the host's store of the user's lists: one JSON file under the host's data folder.
// A lead is known by its URL within a list.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Obsalin.Dto;

namespace Obsalin.Shared
{
    public enum SaveAnswer { Inserted, Updated, Ignored }

    public class UserList
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public List<Lead> Leads { get; set; } = new List<Lead>();
    }

    public static class ListStore
    {
        static readonly object sync = new object();

        static string FilePath => Path.Combine(App.PathData, "lists.json");

        public static List<UserList> GetLists()
        {
            lock (sync) return File.Exists(FilePath) ? JsonConvert.DeserializeObject<List<UserList>>(File.ReadAllText(FilePath)) : new List<UserList>();
        }

        static void Save(List<UserList> lists) => File.WriteAllText(FilePath, JsonConvert.SerializeObject(lists, Formatting.Indented));

        public static UserList AddList(string name)
        {
            lock (sync)
            {
                var lists = GetLists();
                var list = new UserList { Id = (lists.Select(l => int.Parse(l.Id)).DefaultIfEmpty().Max() + 1).ToString(), Name = name };
                lists.Add(list);
                Save(lists);
                return list;
            }
        }

        public static SaveAnswer SaveLead(string listId, Lead lead)
        {
            lock (sync)
            {
                var lists = GetLists();
                var leads = lists.First(l => l.Id == listId).Leads;
                var index = leads.FindIndex(l => l.Url == lead.Url);
                if (index >= 0 && JsonConvert.SerializeObject(leads[index]) == JsonConvert.SerializeObject(lead)) return SaveAnswer.Ignored;
                if (index >= 0) leads[index] = lead;
                else leads.Add(lead);
                Save(lists);
                return index >= 0 ? SaveAnswer.Updated : SaveAnswer.Inserted;
            }
        }
    }
}
