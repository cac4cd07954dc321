/*
 * Two view models for item records: ItemLookupViewModel filters items with a joined query, and
 * ItemViewModel validates one item and inserts, updates or deletes it. Both load every model and
 * type row in their constructors through db.GetReader and DbClass.DataReaderMapToList, so the pick
 * lists are ready before any binding reads them. A LookupClass row from Results can be handed to
 * ItemViewModel.FillItem, after which Additem uses the loaded ItemId to choose between insert and
 * update. Every statement is built as a string, with text values passed through SqlText and
 * numbers concatenated directly. Each property setter raises PropertyChanged on every assignment,
 * even when the value is unchanged.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LabelSticker.ViewModels
{
    public class ItemLookupViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Connection wrapper supplied by the constructor's caller and used for every query this
        /// class runs.
        /// </summary>
        DbClass db;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the event to a local first, so a handler removed between the null check and the
        /// call cannot leave a null delegate to invoke.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Turns null into an empty string and doubles each single quote, so a value can sit inside
        /// a quoted SQL literal; for example, A'1 becomes A''1.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private int _ItemId;
        public int ItemId
        {
            get { return _ItemId; }
            set
            {
                _ItemId = value;
                RaisePropertyChangedEvent("ItemId");
            }
        }

        private ObservableCollection<LookupClass> _Results;
        public ObservableCollection<LookupClass> Results
        {
            get { return _Results; }
            set
            {
                _Results = value;
                RaisePropertyChangedEvent("Results");
            }
        }

        private ObservableCollection<Classes.tblModel> _Models;
        public ObservableCollection<Classes.tblModel> Models
        {
            get { return _Models; }
            set
            {
                _Models = value;
                RaisePropertyChangedEvent("Models");
            }
        }

        /// <summary>
        /// Holds the whole model object, while Search takes plain ids, so the caller must pass the
        /// id out of this selection itself.
        /// </summary>
        private Classes.tblModel _SelectedModel;

        public Classes.tblModel SelectedModel
        {
            get { return _SelectedModel; }
            set
            {
                _SelectedModel = value;
                RaisePropertyChangedEvent("SelectedModel");
            }
        }

        private ObservableCollection<Classes.tblType> _Types;
        public ObservableCollection<Classes.tblType> Types
        {
            get { return _Types; }
            set
            {
                _Types = value;
                RaisePropertyChangedEvent("Types");
            }
        }

        private Classes.tblType _SelectedType;

        public Classes.tblType SelectedType
        {
            get { return _SelectedType; }
            set
            {
                _SelectedType = value;
                RaisePropertyChangedEvent("SelectedType");
            }
        }

        private string _serialNo;

        public string SerialNo
        {
            get { return _serialNo; }
            set
            {
                _serialNo = value;
                RaisePropertyChangedEvent("SerialNo");
            }
        }


        /// <summary>
        /// Results starts as an empty collection rather than null, so a bound list shows nothing
        /// until the first Search.
        /// </summary>
        public ItemLookupViewModel(DbClass _db)
        {
            db = _db;
            Results = new ObservableCollection<LookupClass>();
            string Sql = "select * from tblModel";
            Models = new ObservableCollection<Classes.tblModel>(DbClass.DataReaderMapToList<Classes.tblModel>(db.GetReader(Sql)));
            Sql = "Select * from tblType";
            Types = new ObservableCollection<Classes.tblType>(DbClass.DataReaderMapToList<Classes.tblType>(db.GetReader(Sql)));
        }

        /// <summary>
        /// Shared buffer that holds the last statement Search built; each branch overwrites it
        /// before running it.
        /// </summary>
        string strsql = "";
       /// <summary>
       /// Picks one of three filters by which ids are positive; when both are zero or negative, no
       /// query runs and Results keeps its previous contents. A non-empty SerialNo adds an exact
       /// match on the serial number. For example, modelid 3, typeid 0 and SerialNo A'1 add the
       /// clause and i.ModelId = 3 and i.SerialNo = 'A''1'.
       /// </summary>
       public void Search(int modelid, int typeid)
        {
            if (modelid > 0 && typeid <= 0)
            {
                if (!string.IsNullOrEmpty(SerialNo))
                {
                    // Comma-separated tables joined in the WHERE clause give each item row its
                    // type and model descriptions.
                    strsql = "Select i.*,t.TypeDescription,m.ModelDescription from tblItem i,tblModel m,tblType t where i.ModelId=m.ModelId and i.TypeId=t.typeId";
                    strsql = strsql + " and  i.ModelId = " + modelid + " and i.SerialNo = '" + SqlText(SerialNo) + "' ";
                    // Assigns a new collection rather than filling the old one, so the setter
                    // raises Results and bindings switch to the new list.
                    Results = new ObservableCollection<LookupClass>(DbClass.DataReaderMapToList<LookupClass>(db.GetReader(strsql)));
                }
                else
                {
                    strsql = "Select i.*,t.TypeDescription,m.ModelDescription from tblItem i,tblModel m,tblType t where i.ModelId=m.ModelId and i.TypeId=t.typeId";
                    strsql = strsql + " and  i.ModelId = " + modelid + " ";
                    Results = new ObservableCollection<LookupClass>(DbClass.DataReaderMapToList<LookupClass>(db.GetReader(strsql)));
                }
            }
            // Type-only filter: same shape as the model branch, matching on TypeId instead.
            if (modelid <= 0 && typeid > 0)
            {
                if (!string.IsNullOrEmpty(SerialNo))
                {
                    strsql = "Select i.*,t.TypeDescription,m.ModelDescription from tblItem i,tblModel m,tblType t where i.ModelId=m.ModelId and i.TypeId=t.typeId";
                    strsql = strsql + " and  i.TypeId = " + typeid + " and i.SerialNo = '" + SqlText(SerialNo) + "' ";
                    Results = new ObservableCollection<LookupClass>(DbClass.DataReaderMapToList<LookupClass>(db.GetReader(strsql)));
                }
                else
                {
                    strsql = "Select i.*,t.TypeDescription,m.ModelDescription from tblItem i,tblModel m,tblType t where i.ModelId=m.ModelId and i.TypeId=t.typeId";
                    strsql = strsql + " and  i.TypeId = " + typeid + " ";
                    Results = new ObservableCollection<LookupClass>(DbClass.DataReaderMapToList<LookupClass>(db.GetReader(strsql)));
                }
            }
            // Both ids set: the item must match model and type, plus the serial number when one
            // was entered.
            if (modelid > 0 && typeid > 0)
            {
                if (!string.IsNullOrEmpty(SerialNo))
                {
                    strsql = "Select i.*,t.TypeDescription,m.ModelDescription from tblItem i,tblModel m,tblType t where i.ModelId=m.ModelId and i.TypeId=t.typeId";
                    strsql = strsql + " and  i.TypeId = " + typeid + " and i.ModelId=" + modelid + " and i.SerialNo = '" + SqlText(SerialNo) + "' ";
                    Results = new ObservableCollection<LookupClass>(DbClass.DataReaderMapToList<LookupClass>(db.GetReader(strsql)));
                }
                else
                {
                    strsql = "Select i.*,t.TypeDescription,m.ModelDescription from tblItem i,tblModel m,tblType t where i.ModelId=m.ModelId and i.TypeId=t.typeId";
                    strsql = strsql + " and  i.TypeId = " + typeid + " and i.ModelId=" + modelid + " ";
                    Results = new ObservableCollection<LookupClass>(DbClass.DataReaderMapToList<LookupClass>(db.GetReader(strsql)));
                }
            }
        }
    }

    /// <summary>
    /// Editor state for a single item; ItemId is the key that decides whether Additem inserts or
    /// updates and which row DeleteItem removes.
    /// </summary>
    public class ItemViewModel : INotifyPropertyChanged
    {
        DbClass db;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private int _ItemId;
        public int ItemId
        {
            get { return _ItemId; }
            set
            {
                _ItemId = value;
                RaisePropertyChangedEvent("ItemId");
            }
        }

        private ObservableCollection<Classes.tblModel> _Models;
        public ObservableCollection<Classes.tblModel> Models
        {
            get { return _Models; }
            set
            {
                _Models = value;
                RaisePropertyChangedEvent("Models");
            }
        }

        /// <summary>
        /// Holds a model id rather than an object; Validation treats zero or less as no selection.
        /// </summary>
        private int _SelectedModel;

        public int SelectedModel
        {
            get { return _SelectedModel; }
            set
            {
                _SelectedModel = value;
                RaisePropertyChangedEvent("SelectedModel");
            }
        }

        private ObservableCollection<Classes.tblType> _Types;
        public ObservableCollection<Classes.tblType> Types
        {
            get { return _Types; }
            set
            {
                _Types = value;
                RaisePropertyChangedEvent("Types");
            }
        }

        private int _SelectedType;

        public int SelectedType
        {
            get { return _SelectedType; }
            set
            {
                _SelectedType = value;
                RaisePropertyChangedEvent("SelectedType");
            }
        }

        private string _angularspeed;

        public string AngularSpeed
        {
            get { return _angularspeed; }
            set
            {
                _angularspeed = value;
                RaisePropertyChangedEvent("AngularSpeed");
            }
        }

        private string _mechanicalpower;

        public string MechanicalPower
        {
            get { return _mechanicalpower; }
            set
            {
                _mechanicalpower = value;
                RaisePropertyChangedEvent("MechanicalPower");
            }
        }

        private string _eff;
        public string Eff
        {
            get { return _eff; }
            set
            {
                _eff = value;
                RaisePropertyChangedEvent("Eff");
            }
        }
        private string _mechanicaltorque;

        public string MechanicalTorque
        {
            get { return _mechanicaltorque; }
            set
            {
                _mechanicaltorque = value;
                RaisePropertyChangedEvent("MechanicalTorque");
            }
        }

        private string _pn;
        public string PN
        {
            get { return _pn; }
            set
            {
                _pn = value;
                RaisePropertyChangedEvent("PN");
            }
        }

     

        private string _serialNo;

        public string SerialNo
        {
            get { return _serialNo; }
            set
            {
                _serialNo = value;
                RaisePropertyChangedEvent("SerialNo");
            }
        }

        private bool _isPrinted;

        /// <summary>
        /// Loaded from the stored flag by FillItem; Additem writes it only on update, since inserts
        /// always store 0.
        /// </summary>
        public bool isPrinted
        {
            get { return _isPrinted; }
            set
            {
                _isPrinted = value;
                RaisePropertyChangedEvent("isPrinted");
            }
        }

        private string _errorLabel;

        /// <summary>
        /// Carries either the validation text or the outcome message of the last save or delete,
        /// and is also returned to the caller.
        /// </summary>
        public string ErrorLabel
        {
            get { return _errorLabel; }
            set
            {
                _errorLabel = value;
                RaisePropertyChangedEvent("ErrorLabel");
            }
        }

        /// <summary>
        /// Last SQL statement built by Additem or DeleteItem.
        /// </summary>
        string strsql = "";

        public ItemViewModel(DbClass _db)
        {
            db = _db;
            string Sql = "select * from tblModel";
            Models = new ObservableCollection<Classes.tblModel>(DbClass.DataReaderMapToList<Classes.tblModel>(db.GetReader(Sql)));
            Sql = "Select * from tblType";
            Types = new ObservableCollection<Classes.tblType>(DbClass.DataReaderMapToList<Classes.tblType>(db.GetReader(Sql)));
        }

        /// <summary>
        /// Appends one line, each starting with a newline, for every missing field, and returns an
        /// empty string when all checks pass. For example, an empty SerialNo with SelectedModel 0
        /// yields \nSerial No should be entered\nModel must be selected. Eff is not checked.
        /// </summary>
        private string Validation()
        {
            string Msg = "";
            if (SerialNo == "" || SerialNo == null)
            {
                Msg = Msg + "\nSerial No should be entered";
            }
            if (SelectedModel <= 0)
            {
                Msg = Msg + "\nModel must be selected";
            }
            if (SelectedType <= 0)
            {
                Msg = Msg + "\nType must be selected";
            }
            if (AngularSpeed == "" || AngularSpeed == null)
            {
                Msg = Msg + "\nAngular Speed should be entered";
            }
            if (MechanicalPower == "" || MechanicalPower == null)
            {
                Msg = Msg + "\nPower should be entered";
            }
            if (MechanicalTorque == "" || MechanicalTorque == null)
            {
                Msg = Msg + "\nMechanical Torque should be entered";
            }
            if (PN == "" || PN == null)
            {
                Msg = Msg + "\nPN should be entered";
            }
            return Msg;
        }

        /// <summary>
        /// A null row is ignored, and every property keeps its value. A null ModelId or TypeId
        /// becomes 0, which Validation later reports as not selected.
        /// </summary>
        public void FillItem(LookupClass cls)
        {
            if (cls != null)
            {
                ItemId = cls.ItemId;
                SelectedModel = cls.ModelId ?? 0;
                SelectedType = cls.TypeId ?? 0;
                SerialNo = cls.SerialNo;
                AngularSpeed = cls.AngularSpeed;
                MechanicalPower = cls.MechanicalPower;
                MechanicalTorque = cls.MechanicalTorque;
                PN = cls.PN;
                Eff = cls.Eff;
                // Any nonzero stored value counts as printed.
                if (cls.isPrinted == 0)
                    isPrinted = false;
                else
                    isPrinted = true;
            }
        }

        /// <summary>
        /// Validates first; when any message is produced, it is stored and returned, and nothing
        /// touches the database.
        /// </summary>
        public string Additem()
        {

            ErrorLabel = Validation();
            if (ErrorLabel == "")
            {
                try
                {
                    // Looks up the current ItemId: an empty result from getValue means no row with
                    // that id, and the item is inserted; otherwise the existing row is updated. An
                    // ItemId still at 0 normally takes the insert path.
                    strsql = "Select * from tblItem i where i.ItemId = " + ItemId;
                    if (db.getValue(strsql) == "")
                    {
                        strsql = "Insert into tblItem(ModelId,TypeId,AngularSpeed,Power,Eff,Torque,PN,SerialNo,IsPrinted) values (" + SelectedModel + "," + SelectedType + ",'" + SqlText(AngularSpeed) + "','" + SqlText(MechanicalPower) + "','" + SqlText(Eff) + "','" + SqlText(MechanicalTorque) + "','" + SqlText(PN) + "','" + SqlText(SerialNo) + "',0) ";
                        // The identity value returned for the new row is converted to text and
                        // parsed; a value that is not an integer throws FormatException, which the
                        // catch below rethrows.
                        int NewItemId = int.Parse(db.getIdentityAfterInsert(strsql).ToString());
                        // Storing the new id makes a later Additem call on the same instance
                        // update this row instead of inserting another.
                        ItemId = NewItemId;
                        ErrorLabel = "Item saved successfully";
                    }
                    else
                    {
                        // The printed flag goes into the statement as bool.ToString(), which
                        // produces the text True or False.
                        strsql = "Update tblItem set ModelId=" + SelectedModel + ",TypeId=" + SelectedType + ",AngularSpeed='" + SqlText(AngularSpeed) + "',Power='" + SqlText(MechanicalPower) + "',Eff='" + SqlText(Eff) + "',Torque='" + SqlText(MechanicalTorque) + "',PN='" + SqlText(PN) + "',SerialNo='" + SqlText(SerialNo) + "',IsPrinted=" + isPrinted.ToString() + " where ItemId=" + ItemId + "";
                        // The message depends only on the boolean that execSQL returns.
                        if (db.execSQL(strsql))
                        {
                            ErrorLabel = "Item updated successfully";
                        }
                        else
                        {
                            ErrorLabel = "Unable to update item";
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return ErrorLabel;
        }

        /// <summary>
        /// Skips Validation and deletes whatever row matches the current ItemId; the properties
        /// keep their values afterwards, so ItemId still holds the removed id.
        /// </summary>
        public string DeleteItem()
        {
            // Cleared first so the label never shows an earlier message while the delete runs.
            ErrorLabel = "";
            strsql = "Delete from tblItem where ItemId=" + ItemId + "";
            if (db.execSQL(strsql))
            {
                ErrorLabel = "Item deleted successfully";
            }
            else
            {
                ErrorLabel = "Unable to delete item";
            }
            return ErrorLabel;
        }
    }
}
