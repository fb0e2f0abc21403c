/*
 * Shows a wait message with no buttons of its own. The title, a bold message label and a status
 * label are bound through a BindingSource to one CWaitFormState held in m_roFormState. Both
 * constructors install a state. The FormState setter copies values into that same object instead
 * of replacing it, so the BindingSource keeps a single item for the form's whole life. Each setter
 * writes to the state and then calls RefreshFormState so the labels read it again.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
    //=========================================================================
    // 実際の表示情報N`具
    //=========================================================================
    public partial class CWaitForm : Form
    {
        //   フォームの表示状態を調整す
        private void AdjustComponent()
        {
            // 
            // m_roMessageLabel
            //
            Font roSource = SystemFonts.DialogFont;
            Font roItem = new Font(roSource.Name, 12, FontStyle.Bold);

            // Sets the message label to 12-point bold in the dialog font's family, replacing the
            // font set in InitializeComponent.
            m_roMessageLabel.Font = roItem;
        }

        //=========================================================================
        // コンスパラメータ
        //=========================================================================
        public CWaitForm()
            : base()
        {
            // フォームコンポ`ネントを初期
            this.InitializeComponent();

            // フォームの状_を整
            AdjustComponent();

            // The parameterless constructor still creates a state built from three empty strings,
            // so the property setters never meet a null m_roFormState.
            m_roFormState = new CWaitFormState("", "", "");
            m_roWaitFormStateBindingSource.Add(m_roFormState);
        }

        public CWaitForm(CWaitFormState roFormState)
            : base()
        {
            // フォームコンポ`ネントを初期
            this.InitializeComponent();

            // フォームの状_を整
            AdjustComponent();

            m_roFormState = roFormState;
            // The given object itself becomes the bound item. Changes made to it elsewhere appear
            // once RefreshFormState is called.
            m_roWaitFormStateBindingSource.Add(m_roFormState);
        }

        //=========================================================================
        // プロパティ
        //=========================================================================
        public string Label1
        {
            set
            {
                // バインドされたデ`タリストに更新を反映させる
                m_roFormState.StatusField = value;
                RefreshFormState();
            }

            get
            {
                return m_roFormState.StatusField;
            }
        }

        public string TextBox1
        {
            set
            {
                // バインドされたデ`タリストに更新を反映させる
                m_roFormState.MesssageField = value;
                // The binding in InitializeComponent finds MesssageField by that exact string, so
                // renaming the property needs the same change there.
                RefreshFormState();
            }

            get
            {
                return m_roFormState.MesssageField;
            }
        }

        public string FormTitle
        {
            set
            {
                // バインドされたデ`タリストに更新を反映させる
                m_roFormState.FormTitle = value;
                RefreshFormState();
            }

            get
            {
                return m_roFormState.FormTitle;
            }
        }

        public CWaitFormState FormState
        {
            // バインド先のデ`タソ`スを取得
            get
            {
                return m_roFormState;
            }

            // バインドされたデ`タリストに更新を反映させる
            set
            {
                // Values are copied into the bound object, so the BindingSource item stays the
                // same and the value passed in is not kept. A null value throws
                // NullReferenceException here, before any field is changed.
                m_roFormState.StatusField = value.StatusField;
                m_roFormState.MesssageField = value.MesssageField;
                m_roFormState.FormTitle = value.FormTitle;
                RefreshFormState();
            }
        }

        //=========================================================================
        // バインドされたデ`タソ`ス状_の更新
        //=========================================================================
        public void RefreshFormState()
        {
            // ResetBindings(false) makes the labels and title read the current item's values again
            // without rebuilding the bindings.
            m_roWaitFormStateBindingSource.ResetBindings(false);
        }

        //=========================================================================
        // ローカル
        //=========================================================================
        protected CWaitFormState m_roFormState;
    }
}
