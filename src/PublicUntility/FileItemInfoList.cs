using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility
{
    public partial class FileItemInfoList
    {
        public event EventHandler AllSizeChanged;
        public event EventHandler FileListChanged;
        public int Count { get { throw new NotImplementedException(); } }
        public FileItemInfo this[int index] { get { throw new NotImplementedException(); } }
        public FileItemInfo this[string fileName] { get { throw new NotImplementedException(); } }
        public int AllDurationSeconds { get { throw new NotImplementedException(); } }
        public long AllSize { get { throw new NotImplementedException(); } }
        public void Add(FileItemInfo item) { throw new NotImplementedException(); }
        public void Clear() { throw new NotImplementedException(); }
        public bool Contains(string fileName) { throw new NotImplementedException(); }
        public int IndexOf(string fileName) { throw new NotImplementedException(); }
        public void DeleteByFileName(string fileName) { throw new NotImplementedException(); }
        public void Reordering(string[] fileNames) { throw new NotImplementedException(); }
        public List<FileItemInfo> GetData() { throw new NotImplementedException(); }
        public void WriteAllFileToLog() { throw new NotImplementedException(); }
        public void calcFileSize() { throw new NotImplementedException(); }
    }
}
