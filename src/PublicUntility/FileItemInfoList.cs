using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PublicUntility
{
    /// <summary>
    /// The project's videos in disc order, with their total duration and the size they take on the
    /// disc.
    /// </summary>
    public class FileItemInfoList
    {
        /// <summary>
        /// What one second of a title takes on the disc: MPEG-2 video at 6000 kbit/s and audio at
        /// 448 kbit/s, as the titles are encoded.
        /// </summary>
        public const long BytesPerSecond = (6000 + 448) * 1000 / 8;

        private readonly List<FileItemInfo> _items = new List<FileItemInfo>();
        private long _allSize;

        public event EventHandler AllSizeChanged;
        public event EventHandler FileListChanged;

        public int Count
        {
            get { return _items.Count; }
        }

        public FileItemInfo this[int index]
        {
            get { return _items[index]; }
        }

        /// <summary>
        /// The item of that file, or null.
        /// </summary>
        public FileItemInfo this[string fileName]
        {
            get { return _items.FirstOrDefault(item => item.FileName == fileName); }
        }

        public int AllDurationSeconds
        {
            get { return (int)_items.Sum(item => item.OuputTimeSecond); }
        }

        public long AllSize
        {
            get { return _allSize; }
        }

        public void Add(FileItemInfo item)
        {
            _items.Add(item);
            OnListChanged();
        }

        public void Clear()
        {
            _items.Clear();
            OnListChanged();
        }

        public bool Contains(string fileName)
        {
            return IndexOf(fileName) >= 0;
        }

        public int IndexOf(string fileName)
        {
            return _items.FindIndex(item => item.FileName == fileName);
        }

        public void DeleteByFileName(string fileName)
        {
            _items.RemoveAll(item => item.FileName == fileName);
            OnListChanged();
        }

        /// <summary>
        /// Puts the items in the order of the given file names.
        /// </summary>
        public void Reordering(string[] fileNames)
        {
            List<FileItemInfo> ordered = fileNames.Select(name => this[name]).Where(item => item != null).ToList();
            _items.Clear();
            _items.AddRange(ordered);
            OnListChanged();
        }

        public List<FileItemInfo> GetData()
        {
            return new List<FileItemInfo>(_items);
        }

        public void WriteAllFileToLog()
        {
            for (int i = 0; i < _items.Count; i++)
            {
                Trace.WriteLine("[Info] File " + i + ": " + _items[i].FileName + ", start=" + _items[i].MediaItem.MediaStartPos + ", end=" + _items[i].MediaItem.MediaEndPos);
            }
        }

        /// <summary>
        /// Works the disc size out again from the kept durations.
        /// </summary>
        public void calcFileSize()
        {
            long size = _items.Sum(item => (item.MediaItem.MediaEndPos - item.MediaItem.MediaStartPos) * BytesPerSecond / 1000000);
            if (size != _allSize)
            {
                _allSize = size;
                if (AllSizeChanged != null)
                {
                    AllSizeChanged(this, EventArgs.Empty);
                }
            }
        }

        private void OnListChanged()
        {
            calcFileSize();
            if (FileListChanged != null)
            {
                FileListChanged(this, EventArgs.Empty);
            }
        }
    }
}
