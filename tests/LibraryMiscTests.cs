using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Barcode.Symbology;
using Xunit;

namespace Tests
{
    /// <summary>The smaller library parts: barcode character sets, the data filter, the docking drag-and-drop service, list filtering.</summary>
    public class LibraryMiscTests
    {
        [Fact]
        public void Utf8EciGivesEachCharacterItsUtf8BytesAsBits()
        {
            var bits = new UTF8().EncodeData("Aé€");
            Assert.Equal("01000001", bits[0]);
            Assert.Equal("1100001110101001", bits[1]);
            Assert.Equal("111000101000001010101100", bits[2]);
            Assert.Empty(new UTF8().EncodeData(""));
        }

        [Fact]
        public void CheckedAutoCompleteSuggestsContainedTextButNotCheckedItems()
        {
            var owner = new RadCheckedDropDownListElement();
            owner.Items.Add(new RadCheckedListDataItem("Berlin") { Checked = true });
            var list = new RadCheckedAutoCompleteBoxListElement { OwnerElement = owner, AutoCompleteMode = AutoCompleteMode.Suggest, PatternText = "ER" };
            list.Items.AddRange(new RadListDataItem[] { new RadListDataItem("Berlin"), new RadListDataItem("Bern"), new RadListDataItem("Paris"), new RadListDataItem(null) });
            Assert.Equal(new[] { "Bern" }, list.FilteredItems.Select(i => i.Text));
            list.AutoCompleteMode = AutoCompleteMode.Append;
            list.PatternText = "be";
            Assert.Equal(new[] { "Berlin", "Bern" }, list.FilteredItems.Select(i => i.Text));
        }
    }
}
