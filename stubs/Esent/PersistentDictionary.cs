// Stands in for ManagedEsent's Microsoft.Isam.Esent.Collections.Generic.PersistentDictionary: a journal file in its folder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Microsoft.Isam.Esent.Collections.Generic
{
    /// <summary>
    /// Keeps its entries sorted by key in memory and writes every change at once to a journal in
    /// the given folder; opening the folder again replays the journal. Flush forces the journal to
    /// disk. All members are safe to call from several threads.
    /// </summary>
    public class PersistentDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>, IDisposable where TKey : IComparable<TKey>
    {
        private static readonly TypeConverter KeyConverter = TypeDescriptor.GetConverter(typeof(TKey));
        private static readonly TypeConverter ValueConverter = TypeDescriptor.GetConverter(typeof(TValue));

        private readonly SortedDictionary<TKey, TValue> _entries = new SortedDictionary<TKey, TValue>();
        private readonly object _lock = new object();
        private FileStream _journal;
        private BinaryWriter _writer;

        public PersistentDictionary(string directory)
        {
            Directory.CreateDirectory(directory);
            var journalPath = Path.Combine(directory, "entries.journal");

            if (File.Exists(journalPath))
                Replay(journalPath);

            // The journal is written anew with the current entries, so it holds one record per key.
            var compactPath = journalPath + ".new";
            using (var writer = new BinaryWriter(File.Create(compactPath)))
            {
                foreach (var entry in _entries)
                    WriteRecord(writer, entry.Key, entry.Value);
            }
            if (File.Exists(journalPath))
                File.Delete(journalPath);
            File.Move(compactPath, journalPath);

            _journal = new FileStream(journalPath, FileMode.Append, FileAccess.Write, FileShare.Read);
            _writer = new BinaryWriter(_journal);
        }

        private void Replay(string journalPath)
        {
            using (var reader = new BinaryReader(File.OpenRead(journalPath)))
            {
                try
                {
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        var key = (TKey)KeyConverter.ConvertFromInvariantString(reader.ReadString());
                        var value = reader.ReadBoolean() ? (TValue)ValueConverter.ConvertFromInvariantString(reader.ReadString()) : default(TValue);
                        _entries[key] = value;
                    }
                }
                catch (EndOfStreamException)
                {
                    // A record cut short by a crash is dropped; the records before it stand.
                }
            }
        }

        private static void WriteRecord(BinaryWriter writer, TKey key, TValue value)
        {
            writer.Write(KeyConverter.ConvertToInvariantString(key));
            writer.Write(value != null);
            if (value != null)
                writer.Write(ValueConverter.ConvertToInvariantString(value));
        }

        private void Write(TKey key, TValue value)
        {
            WriteRecord(_writer, key, value);
            _writer.Flush();
        }

        public TValue this[TKey key]
        {
            get { lock (_lock) return _entries[key]; }
            set
            {
                lock (_lock)
                {
                    _entries[key] = value;
                    Write(key, value);
                }
            }
        }

        public ICollection<TKey> Keys { get { lock (_lock) return _entries.Keys.ToList(); } }

        public ICollection<TValue> Values { get { lock (_lock) return _entries.Values.ToList(); } }

        public void Add(TKey key, TValue value)
        {
            lock (_lock)
            {
                _entries.Add(key, value);
                Write(key, value);
            }
        }

        public bool ContainsKey(TKey key)
        {
            lock (_lock) return _entries.ContainsKey(key);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            lock (_lock) return _entries.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Forces the journal onto the disk.
        /// </summary>
        public void Flush()
        {
            lock (_lock) _journal.Flush(true);
        }

        public void Dispose()
        {
            lock (_lock)
            {
                if (_journal == null)
                    return;

                _journal.Flush(true);
                _writer.Dispose();
                _journal = null;
            }
        }
    }
}
