// Stand-in for the Player.IO client library's BigDB object: a copy of a stored object's properties;
// Save writes the copy back to the in-memory table.
using System;
using System.Collections.Generic;
using System.Text;

namespace PlayerIOClient
{
	public class DatabaseObject
	{
		private string table;
		private Dictionary<string, object> properties;

		public string Key { get; private set; }

		internal DatabaseObject(string table, string key, Dictionary<string, object> stored)
		{
			this.table = table;
			Key = key;
			properties = new Dictionary<string, object>(stored);
		}

		public bool Contains(string property)
		{
			return properties.ContainsKey(property);
		}

		public int GetInt(string property)
		{
			return Contains(property) ? Convert.ToInt32(properties[property]) : 0;
		}

		public uint GetUInt(string property)
		{
			return Contains(property) ? Convert.ToUInt32(properties[property]) : 0;
		}

		public string GetString(string property)
		{
			return Contains(property) ? Convert.ToString(properties[property]) : null;
		}

		public void Set(string property, object value)
		{
			properties[property] = value;
		}

		/// <summary>
		/// The copy is written back at once, with no callbacks; the real Save goes to the server
		/// asynchronously.
		/// </summary>
		public void Save()
		{
			BigDB.Store(table, Key, properties);
		}

		public override string ToString()
		{
			StringBuilder s = new StringBuilder(table + "/" + Key + " {");
			foreach (KeyValuePair<string, object> p in properties)
				s.Append(" " + p.Key + "=" + p.Value);
			return s.Append(" }").ToString();
		}
	}
}
