using AxCELL50Lib_ECELL;
namespace ECellDesigner.Workflow
{
    public partial class ConfigureDlg : OcxForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Telerik.WinControls.UI.RadTabStrip radTabStrip1;
        private Telerik.WinControls.UI.TabItem tabItem1;
        private Telerik.WinControls.UI.TabItem tabItem2;
        private Telerik.WinControls.UI.TabItem tabItem3;
        private Telerik.WinControls.UI.TabItem tabItem4;
        private Telerik.WinControls.UI.TabItem tabItem7;
        private Telerik.WinControls.UI.TabItem tabItem8;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadButton rbtnCancel;
        private Telerik.WinControls.UI.RadButton rbtnNext;
        private Telerik.WinControls.UI.RadButton rbtnPrev;
        private Telerik.WinControls.UI.RadTextBox rtxtName;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTextBox rtxtRemarks;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private Telerik.WinControls.UI.RadRadioButton rbtAtdate;
        private Telerik.WinControls.UI.RadRadioButton rbtLength;
        private Telerik.WinControls.UI.RadRadioButton rbtNone;
        private Telerik.WinControls.UI.RadDateTimePicker rdpkAtDate;
        private System.Windows.Forms.DateTimePicker rdpkAtTime;
        private Telerik.WinControls.UI.RadComboBox rcmbLengthUnit;
        private Telerik.WinControls.UI.RadSpinEditor rspLength;
        private Telerik.WinControls.UI.RadRadioButton rbtOneTime;
        private Telerik.WinControls.UI.RadComboBox rcmbForwardUnit;
        private Telerik.WinControls.UI.RadSpinEditor rspForward;
        private Telerik.WinControls.UI.RadCheckBox rchbxRemind;
        private Telerik.WinControls.UI.RadComboBox rcmbAlternateUnit;
        private Telerik.WinControls.UI.RadSpinEditor rspAlternateLength;
        private Telerik.WinControls.UI.RadRadioButton rbtAlternate;
        private Telerik.WinControls.UI.RadRadioButton rbtGroupPost;
        private Telerik.WinControls.UI.RadRadioButton rbtOrgPostLevel;
        private Telerik.WinControls.UI.RadRadioButton rbtPrevRef;
        private Telerik.WinControls.UI.RadRadioButton rbtPrev;
        private Telerik.WinControls.UI.RadRadioButton rbtApplyer;
        private Telerik.WinControls.UI.RadRadioButton rbtRuntime;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private Telerik.WinControls.UI.RadRadioButton rbtDoRuntim;
        private Telerik.WinControls.UI.RadRadioButton rbtDoConference;
        private Telerik.WinControls.UI.RadRadioButton rbtDoSubsequent;
        private Telerik.WinControls.UI.RadRadioButton rbtDoLeadUp;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadCheckBox rcbxSelf;
        private Telerik.WinControls.UI.RadListBox rlstGP;
        private Telerik.WinControls.UI.RadButton rbtnAddGP;
        private Telerik.WinControls.UI.RadButton rbtnAddOPL;
        private Telerik.WinControls.UI.RadListBox rlstOPL;
        private Telerik.WinControls.UI.RadComboBox rcmbxRef;
        private System.Windows.Forms.GroupBox groupBox5;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadListBox rlstbxUnVisable;
        private Telerik.WinControls.UI.RadListBox rlstbxVisable;
        private Telerik.WinControls.UI.RadListBox rlstbxEdit;
        private Telerik.WinControls.UI.RadListBox rlstbxReadonely;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadButton rbtnDelHide;
        private Telerik.WinControls.UI.RadButton rbtnAddHide;
        private Telerik.WinControls.UI.RadButton rbtnDelEdit;
        private Telerik.WinControls.UI.RadButton rbtnAddEdit;
        private Telerik.WinControls.UI.RadButton rbtnDelVisb;
        private Telerik.WinControls.UI.RadButton rbtnAddVisb;
        private Telerik.WinControls.UI.RadButton rbtnDelRdonely;
        private Telerik.WinControls.UI.RadButton rbtnAddRdonely;
        private System.Windows.Forms.GroupBox groupBox6;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadButton rbtnOk;
        private System.Windows.Forms.GroupBox groupBox8;
        private AxCELL50Lib_ECELL.AxCell axCell1;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private ResourceComboBox resCbxBill;
        private Telerik.WinControls.UI.RadTextBox rtxtforRights;
        private Telerik.WinControls.UI.RadComboBox rcmbZoneUnit;
        private Telerik.WinControls.UI.RadSpinEditor rspZone;
        private Telerik.WinControls.UI.RadRadioButton rbtZonePoint;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadComboBox rcmbZoneIndex;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private System.Windows.Forms.DateTimePicker rdpkZoneTime;
        private Telerik.WinControls.UI.RadButton rbtnDelOPL;
        private Telerik.WinControls.UI.RadButton rbtnDelGP;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Telerik.WinControls.UI.TabItem tabItem6;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox7;
        private Telerik.WinControls.UI.RadCheckBox rchbEmail;
        private Telerik.WinControls.UI.RadCheckBox rchbSMS;
        private Telerik.WinControls.UI.RadLabel radLabel17;
        private Telerik.WinControls.UI.RadLabel radLabel18;
        private System.Windows.Forms.ListBox lbxWritting;
        private System.Windows.Forms.ListBox lstbxSelectWrite;
        private System.Windows.Forms.Button btnRemoveAllFun;
        private System.Windows.Forms.Button btnRemoveFun;
        private System.Windows.Forms.Button btnAddAllFun;
        private System.Windows.Forms.Button btnAddFun;
        private Telerik.WinControls.UI.RadCheckBox cbxAtTermRemindRTDesignate;
        private Telerik.WinControls.UI.RadCheckBox cbxAtTermTimeLimitRTDesignate;
        private Telerik.WinControls.UI.RadLabel radLabel19;
        private Telerik.WinControls.UI.RadComboBox cmbBindTo;
        private Telerik.WinControls.UI.RadRadioButton rbtBindTo;
        private Telerik.WinControls.UI.RadComboBox cmbProj2;
        private Telerik.WinControls.UI.RadComboBox cmbProj1;
        private Telerik.WinControls.UI.RadLabel radLabel20;

        private FunctionParameterPicker _functionParameterPicker;
        private BillOfDocumentView _billofdocumnetview;
        private bool _isStar;
        private string _ownerId;
        private PELRILOR.Workflows.Configure _config;
        private PELRILOR.Workflows.Configure.ConfigureType _configureType;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
