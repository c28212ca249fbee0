// 替身：表格程序（Excel/WPS）自动化服务的简单替代，只在非 Windows 下编译进程序，供 Interaction.CreateObject 创建。
// 工作簿是纯文本文件，每行代表一个工作表及其内容。
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace ExcelStub
{
    [ProgId("Excel.Application")]
    public class Application : Workbooks
    {
        public Workbooks Workbooks => this;

        /// <summary>
        /// An empty body here, whereas Excel's Quit shuts down the application.
        /// </summary>
        public void Quit() { }

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return new Book(Filename);
        }

        /// <summary>
        /// Throws here, whereas Excel's Workbooks collection enumerates the open workbooks.
        /// </summary>
        public IEnumerator GetEnumerator() { throw new NotSupportedException(); }
    }

    public class Book : Workbook, Sheets
    {
        string path;
        internal List<Sheet> sheets;

        public Book(string path)
        {
            this.path = path;
            sheets = File.ReadAllLines(path).Select(line => new Sheet { Book = this, Line = line }).ToList();
        }

        public Sheets Worksheets => this;

        /// <summary>
        /// Only integer indexes work here, whereas Excel also accepts a sheet name.
        /// </summary>
        object Sheets.this[object Index] => sheets[(int)Index - 1];

        public IEnumerator GetEnumerator() => sheets.GetEnumerator();

        public void Save() => File.WriteAllLines(path, sheets.Select(s => s.Line));

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is true) Save();
        }
    }

    public class Sheet
    {
        internal Book Book;
        internal string Line;

        // 把本表复制到 After 所在工作簿中 After 之后
        public void Copy(object Before, object After)
        {
            Sheet after = (Sheet)After;
            after.Book.sheets.Insert(after.Book.sheets.IndexOf(after) + 1, new Sheet { Book = after.Book, Line = Line });
        }
    }
}
