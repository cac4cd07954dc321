/*
 * Backs an item search screen. The constructor loads all models and types through DbClass for
 * selection lists, and Search rebuilds Results from tblItem joined to tblModel and tblType. Search
 * filters by the given model id, type id or both, and also by SerialNo when it is set, then maps
 * the rows onto LookupClass objects. Each property setter raises PropertyChanged so bound views
 * refresh.
 */
using LabelSticker.Classes;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace LabelSticker.ViewModels
{
    public class ItemLookupViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The shared database helper passed in by the caller; every query here goes through it.
        /// </summary>
        DbClass db;

        #region Property Change

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the handler to a local first, so a subscriber removed between the null check and
        /// the call cannot cause a null invocation.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        private int _ItemId;
        /// <summary>
        /// Get or Set ItemId
        /// </summary>
        public int ItemId
        {
            get { return this._ItemId; }
            set
            {
                this._ItemId = value;
                RaisePropertyChangedEvent("ItemId");
            }
        }

        private ObservableCollection<LookupClass> _Results;
        /// <summary>
        /// Get or Set Results
        /// </summary>
        public ObservableCollection<LookupClass> Results
        {
            get { return this._Results; }
            set
            {
                // Search replaces the whole collection instead of editing it, and this setter's
                // notification is what makes bound lists show the new rows.
                this._Results = value;
                RaisePropertyChangedEvent("Results");
            }
        }

        private ObservableCollection<tblModel> _Models;
        /// <summary>
        /// Get or Set Models
        /// </summary>
        public ObservableCollection<tblModel> Models
        {
            get { return this._Models; }
            set
            {
                this._Models = value;
                RaisePropertyChangedEvent("Models");
            }
        }

        private tblModel _SelectedModel;
        /// <summary>
        /// Get or Set SelectedModel
        /// </summary>
        public tblModel SelectedModel
        {
            get { return this._SelectedModel; }
            set
            {
                this._SelectedModel = value;
                RaisePropertyChangedEvent("SelectedModel");
            }
        }

        private ObservableCollection<tblType> _Types;
        /// <summary>
        /// Get or Set Types
        /// </summary>
        public ObservableCollection<tblType> Types
        {
            get { return this._Types; }
            set
            {
                this._Types = value;
                RaisePropertyChangedEvent("Types");
            }
        }

        private tblType _SelectedType;
        /// <summary>
        /// Get or Set SelectedType
        /// </summary>
        public tblType SelectedType
        {
            get { return this._SelectedType; }
            set
            {
                this._SelectedType = value;
                RaisePropertyChangedEvent("SelectedType");
            }
        }

        private string _serialNo;
        /// <summary>
        /// Get or Set SerialNo
        /// </summary>
        public string SerialNo
        {
            get { return this._serialNo; }
            set
            {
                this._serialNo = value;
                RaisePropertyChangedEvent("SerialNo");
            }
        }

        #region Constructor

        public ItemLookupViewModel(DbClass _db)
        {
            db = _db;
            Results = new ObservableCollection<LookupClass>();
            string sql = "select * from tblModel";
            // Each GetReader call returns an open reader that DataReaderMapToList reads to the end
            // and closes. The table's column names must match the properties of tblModel and
            // tblType.
            Models = new ObservableCollection<tblModel>(DbClass.DataReaderMapToList<tblModel>(db.GetReader(sql)));
            sql = "Select * from tblType";
            Types = new ObservableCollection<tblType>(DbClass.DataReaderMapToList<tblType>(db.GetReader(sql)));
        }

        #endregion


        /// <summary>
        /// Holds the last SQL built by Search; it is reassigned on every matching call.
        /// </summary>
        string strsql = "";
        #region Search Lookup
        /// <summary>
        /// Callers pass 0 or a negative id to mean "any". When both ids are 0 or below, no branch
        /// runs and Results keeps its previous contents. For example, Search(3, 0) with SerialNo
        /// "A1" takes the first branch and appends " and i.ModelId = 3 and i.SerialNo = ?", with
        /// "A1" bound to the marker.
        /// </summary>
        public void Search(int modelid, int typeid)
        {
            if(modelid > 0 && typeid <= 0)
            {
                // Only null skips the serial filter. An empty string still adds "i.SerialNo = ?"
                // and matches only rows whose serial is empty.
                if(SerialNo != null)
                {
                    // The comma join with i.ModelId=m.ModelId and i.TypeId=t.typeId keeps only
                    // items that have both a matching model and a matching type; items missing
                    // either do not appear.
                    strsql = "Select i.*,t.TypeDescription,m.ModelDescription from tblItem i,tblModel m,tblType t where i.ModelId=m.ModelId and i.TypeId=t.typeId";
                    // The id is an int concatenated into the text, while the serial goes in as a
                    // positional parameter.
                    strsql = strsql + " and  i.ModelId = " + modelid + " and i.SerialNo = ? ";
                    Results = new ObservableCollection<LookupClass>(DbClass.DataReaderMapToList<LookupClass>(db.GetReader(strsql, SerialNo)));
                }
                else
                {
                    strsql = "Select i.*,t.TypeDescription,m.ModelDescription from tblItem i,tblModel m,tblType t where i.ModelId=m.ModelId and i.TypeId=t.typeId";
                    strsql = strsql + " and  i.ModelId = " + modelid + " ";
                    Results = new ObservableCollection<LookupClass>(DbClass.DataReaderMapToList<LookupClass>(db.GetReader(strsql)));
                }
            }
            // The three id conditions exclude one another, so at most one query runs per call.
            if(modelid <= 0 && typeid > 0)
            {
                if (SerialNo != null)
                {
                    strsql = "Select i.*,t.TypeDescription,m.ModelDescription from tblItem i,tblModel m,tblType t where i.ModelId=m.ModelId and i.TypeId=t.typeId";
                    strsql = strsql + " and  i.TypeId = " + typeid + " and i.SerialNo = ? ";
                    Results = new ObservableCollection<LookupClass>(DbClass.DataReaderMapToList<LookupClass>(db.GetReader(strsql, SerialNo)));
                }
                else
                {
                    strsql = "Select i.*,t.TypeDescription,m.ModelDescription from tblItem i,tblModel m,tblType t where i.ModelId=m.ModelId and i.TypeId=t.typeId";
                    strsql = strsql + " and  i.TypeId = " + typeid + " ";
                    Results = new ObservableCollection<LookupClass>(DbClass.DataReaderMapToList<LookupClass>(db.GetReader(strsql)));
                }
            }
            if(modelid > 0 && typeid > 0)
            {
                if (SerialNo != null)
                {
                    strsql = "Select i.*,t.TypeDescription,m.ModelDescription from tblItem i,tblModel m,tblType t where i.ModelId=m.ModelId and i.TypeId=t.typeId";
                    strsql = strsql + " and  i.TypeId = " + typeid + " and i.ModelId=" + modelid + " and i.SerialNo = ? ";
                    Results = new ObservableCollection<LookupClass>(DbClass.DataReaderMapToList<LookupClass>(db.GetReader(strsql, SerialNo)));
                }
                else
                {
                    strsql = "Select i.*,t.TypeDescription,m.ModelDescription from tblItem i,tblModel m,tblType t where i.ModelId=m.ModelId and i.TypeId=t.typeId";
                    strsql = strsql + " and  i.TypeId = " + typeid + " and i.ModelId=" + modelid + " ";
                    Results = new ObservableCollection<LookupClass>(DbClass.DataReaderMapToList<LookupClass>(db.GetReader(strsql)));
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// One search result row: the tblItem columns plus the two description columns of the query,
    /// matched by name in DataReaderMapToList and later copied by ItemViewModel.FillItem.
    /// </summary>
    public class LookupClass
    {
        public int ItemId { get; set; }
        /// <summary>
        /// The nullable ids let a database null leave the property null; FillItem turns null into
        /// 0.
        /// </summary>
        public short? TypeId { get; set; }
        public int? ModelId { get; set; }
        public string RPM { get; set; }
        public string Power { get; set; }
        public string Eff { get; set; }
        public string Torque { get; set; }
        public string PN { get; set; }
        /// <summary>
        /// Not nullable, so a database null leaves 0, which FillItem treats as not printed.
        /// </summary>
        public int isPrinted { get; set; }
        public string SerialNo { get; set; }
        public string TypeDescription { get; set; }
        public string ModelDescription { get; set; }
    }
}
