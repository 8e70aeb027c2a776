using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>The UI library stand-in's controls as the screens rely on them (run under Xvfb).</summary>
    public class TelerikControlsTests
    {
        public class Doc
        {
            public string Filename { get; set; }
            public string Owner { get; set; }
        }

        [Fact]
        public void GridShowsItsBoundListAsDataRows()
        {
            using (var form = new Form())
            {
                var grid = new RadGridView { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                grid.DataSource = new List<Doc> { new Doc { Filename = "a.docx", Owner = "ann" }, new Doc { Filename = "b.xlsx", Owner = "bob" } };
                grid.Columns["Owner"].HeaderText = "Document owner";
                GridViewCellEventArgs clicked = null;
                grid.CellDoubleClick += (s, e) => clicked = e;

                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(new[] { "a.docx", "b.xlsx" }, grid.Rows.Select(r => r.Cells[0].Value).ToArray());
                Assert.Equal("bob", grid.Rows[1].Cells[grid.Columns["Owner"].Index].Value);
                Assert.Throws<KeyNotFoundException>(() => grid.Columns["Size"]);
                Assert.Equal("Telerik.WinControls.UI.GridViewDataRowInfo", grid.CurrentRow.ToString());
                grid.DataSource = null;
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void FolderListsShowRealFoldersAndFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vb6-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "b"));
            Directory.CreateDirectory(Path.Combine(dir, "a"));
            File.WriteAllText(Path.Combine(dir, "x.txt"), "");
            File.WriteAllText(Path.Combine(dir, "y.doc"), "");
            try
            {
                var folders = new DirListBox { Path = dir };
                var files = new FileListBox { Pattern = "*.txt;*.docx", Path = dir };

                Assert.Equal(dir, folders.get_DirList(-1));
                Assert.Equal(Path.GetDirectoryName(dir), folders.get_DirList(-2));
                Assert.Equal(Path.Combine(dir, "a"), folders.get_DirList(0));
                Assert.Equal(2, folders.DirListCount);
                folders.DirListIndex = 1;
                Assert.Equal(Path.Combine(dir, "b"), folders.get_DirList(folders.DirListIndex));
                Assert.Equal(new object[] { "x.txt" }, files.Items.Cast<object>().ToArray());
                Assert.Throws<DirectoryNotFoundException>(() => files.Path = Path.Combine(dir, "none"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
