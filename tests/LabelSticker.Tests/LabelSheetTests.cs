/*
 * Checks LabelPrintingViewModel's label sheets on a new database per test. ManageSheet is expected
 * to create a sheet of stickers A1 to K7 and keep returning it until it is saved as complete.
 * FillItemInLabel is expected to put a motor on the first free sticker, and a saved sheet should
 * read back through AssignDbvaluesViewModelProperties.
 */
using System.Linq;
using LabelSticker.Classes;
using LabelSticker.ViewModels;
using Xunit;

namespace LabelSticker.Tests
{
    public class LabelSheetTests : DatabaseTest
    {
        private readonly LabelPrintingViewModel vm;

        public LabelSheetTests()
        {
            vm = new LabelPrintingViewModel(db);
        }

        [Fact]
        public void ManageSheetMakesSheetWith77StickersThenKeepsIt()
        {
            int sheet = vm.ManageSheet();

            var labels = DbClass.DataReaderMapToList<SheetLabel>(db.GetReader("select BoxLabel,BoxModel,BoxDesc,BoxPn,isPrinted from SheetLabel where SheetId = ?", sheet)).Select(l => l.BoxLabel);
            // 11 letters by 7 columns gives the 77 names A1 to K7; both sides are sorted because
            // the query sets no order.
            var expected = "ABCDEFGHIJK".SelectMany(r => Enumerable.Range(1, 7).Select(c => r.ToString() + c));
            Assert.Equal(expected.OrderBy(l => l), labels.OrderBy(l => l));
            Assert.Equal(sheet, vm.ManageSheet());
        }

        [Fact]
        public void FillPutsMotorOnNextFreeSticker()
        {
            int sheet = vm.ManageSheet();
            // Giving A1 a model takes it, so the fill must skip to A2.
            db.execSQL("Update SheetLabel set BoxModel=? where SheetId=? and BoxLabel=?", "M-100", sheet, "A1");

            vm.FillItemInLabel("M-200", "1500", "0.75", "82", "4.8", "PN-200", 0, sheet);

            // The four figures are joined with CRLF, in argument order.
            Assert.Equal(("M-200", "1500\r\n0.75\r\n82\r\n4.8", "PN-200"), (vm.strA2_model, vm.strA2_desc, vm.strA2_pn));
            Assert.Null(vm.strA1_model);
            Assert.Equal(0, vm.intCount);
        }

        [Fact]
        public void FillOnFullSheetSetsCount78()
        {
            int sheet = vm.ManageSheet();
            db.execSQL("Update SheetLabel set isPrinted=1 where SheetId=?", sheet);

            vm.FillItemInLabel("M-200", "1500", "0.75", "82", "4.8", "PN-200", 0, sheet);

            // 78 is one past the 77 stickers: the count when none is free.
            Assert.Equal(78, vm.intCount);
        }

        [Fact]
        public void SavedSheetReadsBack()
        {
            int sheet = vm.ManageSheet();
            vm.FillItemInLabel("M-200", "1500", "0.75", "82", "4.8", "PN-200", 0, sheet);
            // The apostrophe checks that quoted text survives the save.
            vm.strK7_model = "M-1'00";
            vm.K7_isprinted = true;

            vm.Savelabels(sheet, 0);

            var read = new LabelPrintingViewModel(db);
            Assert.Equal(sheet, read.ManageSheet());
            read.AssignDbvaluesViewModelProperties(sheet);
            Assert.Equal(("M-200", "1500\r\n0.75\r\n82\r\n4.8", "PN-200", false), (read.strA1_model, read.strA1_desc, read.strA1_pn, read.A1_isprinted));
            // B1, never filled, reads back as an empty string, not null.
            Assert.Equal(("M-1'00", true, ""), (read.strK7_model, read.K7_isprinted, read.strB1_model));
        }

        [Fact]
        public void CompletedSheetIsFollowedByNewSheet()
        {
            int sheet = vm.ManageSheet();

            // A second argument of 1 saves the sheet as complete.
            vm.Savelabels(sheet, 1);

            Assert.NotEqual(sheet, vm.ManageSheet());
        }
    }
}
