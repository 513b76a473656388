/*
 * Collects the app's events and asserts in one process-wide log, kept in the order Add runs. Every
 * AddEvent overload funnels into the five-argument form and then into Add, which stamps the UTC
 * time and appends under a lock on the list. Events copies the list under the same lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using GalroLin.Shared.Events;

namespace GalroLin.Lib.Events
{
	/// <summary>
	/// Keeps what the app reports, in order.
	/// </summary>
	public class EventManager
	{
		static readonly EventManager s_current = new EventManager();

		readonly List<Entry> m_events = new List<Entry>();

		public static EventManager Current
		{
			get { return s_current; }
		}

		public IList<Entry> Events
		{
			get
			{
				lock (m_events)
				{
					// A snapshot array: later adds do not show in it, and writing to it leaves the
					// log unchanged.
					return m_events.ToArray();
				}
			}
		}

		public void AddEvent(EventId id)
		{
			AddEvent(id, 0L);
		}

		public void AddEvent(EventId id, long value)
		{
			AddEvent(id, null, null, null, value);
		}

		public void AddEvent(EventId id, string data1, string data2, string data3, long value)
		{
			// Data always has three slots; the shorter overloads leave all three null and Value at
			// 0.
			Add(new Entry { Id = id, Data = new[] { data1, data2, data3 }, Value = value });
		}

		/// <summary>
		/// Reports something that went wrong but did not stop the app.
		/// </summary>
		public void ShipAssert(string message, Exception exception)
		{
			Debug.WriteLine("Assert {0}: {1}", message, exception);
			Add(new Entry { Data = new[] { message }, Exception = exception });
		}

		void Add(Entry entry)
		{
			entry.Time = DateTime.UtcNow;
			lock (m_events)
			{
				m_events.Add(entry);
			}
		}

		public class Entry
		{
			/// <summary>
			/// Null for an assert.
			/// </summary>
			public EventId? Id { get; set; }
			public string[] Data { get; set; }
			public long Value { get; set; }
			public Exception Exception { get; set; }
			public DateTime Time { get; set; }
		}
	}
}
