/*
 * Backs the item edit form. The constructor loads models and types for selection, FillItem copies
 * a looked-up row into the editable properties, and Additem saves them. Additem validates first,
 * then checks whether a tblItem row with the current ItemId exists. It updates that row, or
 * inserts a new one and stores the returned identity in ItemId so a later save updates it.
 * DeleteItem removes the row with the current ItemId, and every outcome is reported through
 * ErrorLabel, which is also returned.
 */
using LabelSticker.Classes;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace LabelSticker.ViewModels
{
    public class ItemViewModel : INotifyPropertyChanged
    {
        DbClass db;

        #region Property Change

        public event PropertyChangedEventHandler PropertyChanged;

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

        /// <summary>
        /// Holds a model id, not a model object. A value of 0 or below means none is chosen, which
        /// Validation rejects.
        /// </summary>
        private int _SelectedModel;
        /// <summary>
        /// Get or Set SelectedModel
        /// </summary>
        public int SelectedModel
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

        /// <summary>
        /// A type id, following the same convention as SelectedModel.
        /// </summary>
        private int _SelectedType;
        /// <summary>
        /// Get or Set SelectedType
        /// </summary>
        public int SelectedType
        {
            get { return this._SelectedType; }
            set
            {
                this._SelectedType = value;
                RaisePropertyChangedEvent("SelectedType");
            }
        }

        private string _rpm;
        /// <summary>
        /// Get or Set RPM
        /// </summary>
        public string RPM
        {
            get { return this._rpm; }
            set
            {
                this._rpm = value;
                RaisePropertyChangedEvent("RPM");
            }
        }

        private string _power;
        /// <summary>
        /// Get or Set Power
        /// </summary>
        public string Power
        {
            get { return this._power; }
            set
            {
                this._power = value;
                RaisePropertyChangedEvent("Power");
            }
        }

        private string _eff;
        /// <summary>
        /// Get or Set Eff
        /// </summary>
        public string Eff
        {
            get { return this._eff; }
            set
            {
                this._eff = value;
                RaisePropertyChangedEvent("Eff");
            }
        }

        private string _torque;
        /// <summary>
        /// Get or Set Torque
        /// </summary>
        public string Torque
        {
            get { return this._torque; }
            set
            {
                this._torque = value;
                RaisePropertyChangedEvent("Torque");
            }
        }

        private string _pn;
        /// <summary>
        /// Get or Set PN
        /// </summary>
        public string PN
        {
            get { return this._pn; }
            set
            {
                this._pn = value;
                RaisePropertyChangedEvent("PN");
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

        /// <summary>
        /// Written to IsPrinted only on the update path; new rows are always inserted with 0.
        /// </summary>
        private bool _isPrinted;
        /// <summary>
        /// Get or Set isPrinted
        /// </summary>
        public bool isPrinted
        {
            get { return this._isPrinted; }
            set
            {
                this._isPrinted = value;
                RaisePropertyChangedEvent("isPrinted");
            }
        }

        /// <summary>
        /// Carries either the newline-separated validation errors or the outcome message of the
        /// last save or delete.
        /// </summary>
        private string _errorLabel;
        /// <summary>
        /// Get or Set ErrorLabel
        /// </summary>
        public string ErrorLabel
        {
            get { return this._errorLabel; }
            set
            {
                this._errorLabel = value;
                RaisePropertyChangedEvent("ErrorLabel");
            }
        }

        #region Constructor

        public ItemViewModel(DbClass _db)
        {
            db = _db;
            string sql = "select * from tblModel";
            Models = new ObservableCollection<tblModel>(DbClass.DataReaderMapToList<tblModel>(db.GetReader(sql)));
            sql = "Select * from tblType";
            Types = new ObservableCollection<tblType>(DbClass.DataReaderMapToList<tblType>(db.GetReader(sql)));
        }

        #endregion


        /// <summary>
        /// Holds the last SQL built by Additem or DeleteItem.
        /// </summary>
        string strsql = "";

        #region Validation Fields
        /// <summary>
        /// Collects one message per missing field, each starting with a newline, and returns ""
        /// when every check passes. Eff is not checked. For example, with only SerialNo and PN
        /// empty the result is "\nSerial No should be entered\nPN should be entered".
        /// </summary>
        private string Validation()
        {
            string errors = "";

            if (SerialNo == "" || SerialNo == null)
            {
                errors = errors + "\nSerial No should be entered";
            }
            if (SelectedModel <= 0)
            {
                errors = errors + "\nModel must be selected";
            }
            if (SelectedType <= 0)
            {
                errors = errors + "\nType must be selected";
            }
            if (RPM == "" || RPM == null)
            {
                errors = errors + "\nRPM should be entered";
            }
            if (Power == "" || Power == null)
            {
                errors = errors + "\nPower should be entered";
            }
            if (Torque == "" || Torque == null)
            {
                errors = errors + "\nTorque should be entered";
            }
            if (PN == "" || PN == null)
            {
                errors = errors + "\nPN should be entered";
            }

            return errors;
        }
        #endregion

        #region Fill Object
        /// <summary>
        /// Fill Local Fields to Object
        /// </summary>
        /// <param name="cls"></param>
        public void FillItem(LookupClass cls)
        {
            if (cls != null)
            {
                this.ItemId = cls.ItemId;
                // Null ids from the row become 0, which Validation treats as not selected.
                this.SelectedModel = cls.ModelId ?? 0;
                this.SelectedType = cls.TypeId ?? 0;
                this.SerialNo = cls.SerialNo;
                this.RPM = cls.RPM;
                this.Power = cls.Power;
                this.Torque = cls.Torque;
                this.PN = cls.PN;
                this.Eff = cls.Eff;
                // Any non-zero stored value counts as printed.
                if(cls.isPrinted == 0)
                    this.isPrinted = false;
                else
                    this.isPrinted = true;
            }
        }
        #endregion

        #region PDO METHODS

        public string Additem()
        {
            // When there are validation errors they are shown and returned, and nothing is
            // written.
            ErrorLabel = Validation();
            if (ErrorLabel == "")
            {
                try
                {
                    {
                        // Existence is decided by ItemId. A new item has ItemId 0, which is
                        // expected to match no row, so getValue returns "" and the insert runs. A
                        // failed lookup returns "0" rather than "", which sends the save down the
                        // update path.
                        strsql = "Select * from tblItem i where i.ItemId = " + this.ItemId;
                        if(db.getValue(strsql) == ""){
                            // The ids are concatenated as integers. The text fields use ? markers
                            // bound in the order RPM, Power, Eff, Torque, PN, SerialNo, so the
                            // argument order below must match. Eff is optional, so a null is sent
                            // as an empty string instead of a database null.
                            strsql = "Insert into tblItem(ModelId,TypeId,RPM,Power,Eff,Torque,PN,SerialNo,IsPrinted) values ("+SelectedModel+","+SelectedType+",?,?,?,?,?,?,0) ";
                            // The double identity goes through its text form, for example 42.0 →
                            // "42" → 42. A failed insert yields 0, so ItemId stays 0, the user is
                            // told nothing was saved and the next save inserts again.
                            int id = int.Parse(db.getIdentityAfterInsert(strsql, RPM, Power, Eff ?? "", Torque, PN, SerialNo).ToString());
                            this.ItemId = id;
                            if (id != 0)
                            {
                                ErrorLabel = "Item saved successfully";
                            }
                            else {
                                ErrorLabel = "Unable to save item";
                            }
                        }else{
                            // The bool isPrinted is written into the SQL text as True or False.
                            // The text fields are bound in the same order as in the insert.
                            strsql = "Update tblItem set ModelId=" + SelectedModel + ",TypeId=" + SelectedType + ",RPM=?,Power=?,Eff=?,Torque=?,PN=?,SerialNo=?,IsPrinted=" + this.isPrinted + " where ItemId=" + ItemId;
                            // This reports failure only when the database call throws.
                            if (db.execSQL(strsql, RPM, Power, Eff ?? "", Torque, PN, SerialNo))
                            {
                                ErrorLabel = "Item updated successfully";                                
                            }
                            else {
                                ErrorLabel = "Unable to update item";
                            }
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

        public string DeleteItem(){
            ErrorLabel = "";    
            // Deletes by the current ItemId with no validation and reports the outcome as a
            // message, as Additem does.
            strsql = "Delete from tblItem where ItemId=" + ItemId;
            if (db.execSQL(strsql)){
                ErrorLabel = "Item deleted successfully";                                
            }
            else {
                ErrorLabel = "Unable to delete item";
            }
            return ErrorLabel;
        }
        #endregion
    }
}
