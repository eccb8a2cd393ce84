// Stand-in for the Player.IO client library's BigDB database. The tables live in memory for the process:
// a saved object loads back, LoadKeys answers in key order (null where a key is missing), and LoadRange reads
// an index (set up with CreateIndex, as on the server's dashboard) sorted by the index properties, with the limit.
using System;
using System.Collections.Generic;

namespace PlayerIOClient
{
	public class BigDB
	{
		private class Index
		{
			public bool descending;
			public string[] properties;
		}

		private static Dictionary<string, Dictionary<string, Dictionary<string, object>>> tables = new Dictionary<string, Dictionary<string, Dictionary<string, object>>>();
		private static Dictionary<string, Index> indexes = new Dictionary<string, Index>();

		// Server-side setup: index 'index' on 'table' orders objects by 'properties', highest first when descending.
		public static void CreateIndex(string table, string index, bool descending, params string[] properties)
		{
			Index i = new Index();
			i.descending = descending;
			i.properties = properties;
			indexes[table + "/" + index] = i;
		}

		private static Dictionary<string, Dictionary<string, object>> Table(string table)
		{
			Dictionary<string, Dictionary<string, object>> t;
			if (!tables.TryGetValue(table, out t))
			{
				t = new Dictionary<string, Dictionary<string, object>>();
				tables[table] = t;
			}
			return t;
		}

		internal static void Store(string table, string key, Dictionary<string, object> properties)
		{
			Table(table)[key] = new Dictionary<string, object>(properties);
		}

		private static DatabaseObject Find(string table, string key)
		{
			Dictionary<string, object> stored;
			if (key == null || !Table(table).TryGetValue(key, out stored))
				return null;
			return new DatabaseObject(table, key, stored);
		}

		/// <summary>
		/// Unlike the real client, which reports failed requests such as a lost connection through
		/// errorCallback, this stub never calls it here or in LoadKeys.
		/// </summary>
		public void Load(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			successCallback(Find(table, key));
		}

		public void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			DatabaseObject[] result = new DatabaseObject[keys.Length];
			for (int i = 0; i < keys.Length; i++)
				result[i] = Find(table, keys[i]);
			successCallback(result);
		}

		public void LoadOrCreate(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			if (key == null)
			{
				errorCallback(new PlayerIOError(ErrorCode.UnknownError, "No key given"));
				return;
			}
			if (!Table(table).ContainsKey(key))
				Store(table, key, new Dictionary<string, object>());
			successCallback(Find(table, key));
		}

		// path fixes the first index properties; start and stop bound the next one (null = open), in index order.
		public void LoadRange(string table, string index, object[] path, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Index ix;
			if (!indexes.TryGetValue(table + "/" + index, out ix))
			{
				errorCallback(new PlayerIOError(ErrorCode.UnknownError, "Unknown index " + index + " on table " + table));
				return;
			}
			int sign = ix.descending ? -1 : 1;
			int fixedCount = path == null ? 0 : path.Length;
			List<KeyValuePair<string, Dictionary<string, object>>> found = new List<KeyValuePair<string, Dictionary<string, object>>>();
			foreach (KeyValuePair<string, Dictionary<string, object>> entry in Table(table))
			{
				bool match = true;
				for (int p = 0; p < ix.properties.Length && match; p++)
				{
					object value;
					if (!entry.Value.TryGetValue(ix.properties[p], out value))
						match = false;
					else if (p < fixedCount)
						match = Compare(value, path[p]) == 0;
					else if (p == fixedCount)
						match = (start == null || sign * Compare(value, start) >= 0) && (stop == null || sign * Compare(value, stop) <= 0);
				}
				if (match)
					found.Add(entry);
			}
			found.Sort(delegate(KeyValuePair<string, Dictionary<string, object>> a, KeyValuePair<string, Dictionary<string, object>> b)
			{
				foreach (string property in ix.properties)
				{
					int c = Compare(a.Value[property], b.Value[property]);
					if (c != 0)
						return sign * c;
				}
				return string.CompareOrdinal(a.Key, b.Key);
			});
			if (found.Count > limit)
				found.RemoveRange(limit, found.Count - limit);
			DatabaseObject[] result = new DatabaseObject[found.Count];
			for (int i = 0; i < found.Count; i++)
				result[i] = new DatabaseObject(table, found[i].Key, found[i].Value);
			successCallback(result);
		}

		private static int Compare(object a, object b)
		{
			if (a is string || b is string)
				return string.CompareOrdinal(Convert.ToString(a), Convert.ToString(b));
			return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
		}
	}
}
