/*
 * Tests the item view models against a new database for each test. Each test first adds two models
 * and two types. It then saves items through ItemViewModel.Additem and either reads them back
 * through ItemLookupViewModel.Search or checks the messages that Additem and DeleteItem return.
 */
using System.Linq;
using LabelSticker.ViewModels;
using Xunit;

namespace LabelSticker.Tests
{
    public class ItemTests : DatabaseTest
    {
        /// <summary>
        /// Slot 0 holds 0, the value that means "none selected". Slots 1 and 2 hold the ids
        /// returned for M-100 and M-200.
        /// </summary>
        private readonly int[] models;
        private readonly int[] types;

        public ItemTests()
        {
            models = new[] { 0, AddModel("M-100", "PN-100"), AddModel("M-200", "PN-200") };
            types = new[] { 0, AddType("Inrunner"), AddType("Outrunner") };
        }

        /// <summary>
        /// The model and type arguments are indexes into the arrays, not ids. The remaining fields
        /// get fixed values.
        /// </summary>
        private ItemViewModel NewItem(int model, int type, string serial)
        {
            return new ItemViewModel(db) { SelectedModel = models[model], SelectedType = types[type], SerialNo = serial, RPM = "1500", Power = "0.75", Torque = "4.8", PN = "PN-1" };
        }

        [Theory]
        [InlineData(1, 0, null, "S1 M-100 Inrunner,S2 M-100 Outrunner")]
        [InlineData(0, 1, null, "S1 M-100 Inrunner,S3 M-200 Inrunner")]
        [InlineData(1, 1, null, "S1 M-100 Inrunner")]
        [InlineData(1, 0, "S2", "S2 M-100 Outrunner")]
        [InlineData(0, 1, "S3", "S3 M-200 Inrunner")]
        [InlineData(2, 1, "S1", "")]
        public void SearchFiltersByModelTypeAndSerial(int model, int type, string serial, string expected)
        {
            // Three items are saved: S1 (M-100, Inrunner), S2 (M-100, Outrunner) and S3 (M-200,
            // Inrunner). With model 1 and type 0, type is not filtered, so S1 and S2 match. With
            // model 2, type 1 and serial S1, nothing matches, so the expected string is empty.
            NewItem(1, 1, "S1").Additem();
            NewItem(1, 2, "S2").Additem();
            NewItem(2, 1, "S3").Additem();
            var lookup = new ItemLookupViewModel(db) { SerialNo = serial };

            lookup.Search(models[model], types[type]);

            // The rows are sorted before joining, so the result does not depend on the order the
            // query returns them in.
            Assert.Equal(expected, string.Join(",", lookup.Results.Select(r => r.SerialNo + " " + r.ModelDescription + " " + r.TypeDescription).OrderBy(s => s)));
        }

        [Fact]
        public void AddItemThenUpdateIt()
        {
            var item = NewItem(1, 1, "S1");

            Assert.Equal(new[] { (models[1], "M-100"), (models[2], "M-200") }, item.Models.Select(m => (m.ModelId, m.ModelDescription)));
            Assert.Equal("Item saved successfully", item.Additem());
            Assert.True(item.ItemId > 0);
            // Additem is called again on the same object with ItemId already set, so it updates
            // the row. The lookup then finds that one row with RPM 1600.
            item.RPM = "1600";
            Assert.Equal("Item updated successfully", item.Additem());

            var lookup = new ItemLookupViewModel(db);
            lookup.Search(models[1], 0);
            Assert.Equal((item.ItemId, "1600"), (lookup.Results.Single().ItemId, lookup.Results.Single().RPM));
        }

        [Theory]
        [InlineData(1, 1, "", "\nSerial No should be entered")]
        [InlineData(0, 1, "S1", "\nModel must be selected")]
        [InlineData(1, 0, "S1", "\nType must be selected")]
        public void AddItemReportsMissingFields(int model, int type, string serial, string expected)
        {
            var item = NewItem(model, type, serial);

            Assert.Equal(expected, item.Additem());
            // When validation fails, ItemId stays 0.
            Assert.Equal(0, item.ItemId);
        }

        [Fact]
        public void AddItemReportsFailedInsert()
        {
            // The database refuses the row, as a locked or read-only file would.
            Assert.True(db.execSQL("Create trigger refuse before insert on tblItem begin select raise(abort, 'refused'); end"));
            var item = NewItem(1, 1, "S1");

            // The trigger aborts every insert into tblItem, so Additem returns its failure
            // message.
            Assert.Equal("Unable to save item", item.Additem());
            Assert.Equal(0, item.ItemId);
        }

        [Fact]
        public void DeleteItemRemovesIt()
        {
            var item = NewItem(1, 1, "S1");
            item.Additem();

            Assert.Equal("Item deleted successfully", item.DeleteItem());

            var lookup = new ItemLookupViewModel(db);
            lookup.Search(models[1], 0);
            Assert.Empty(lookup.Results);
        }

        [Fact]
        public void ModelPNIsReadForTheModel()
        {
            // getModelPN runs the whole query it is given and returns the ModelPN of the matching
            // row.
            Assert.Equal("PN-200", db.getModelPN("select * from tblModel where ModelId = " + models[2]));
        }
    }
}
