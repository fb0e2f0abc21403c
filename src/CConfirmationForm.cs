/*
 * Shows a confirmation box with OK and Cancel buttons. Its title, message, status text and picture
 * come from one CConfirmationFormState held in m_roFormState, which a BindingSource exposes to the
 * controls. The property setters write straight into that state object and then call
 * RefreshFormState so the bound controls read it again. The parameterless constructor adds no
 * state, so FormState must be assigned before any other property is read or set. The OK and Cancel
 * buttons carry DialogResult values, so ShowDialog reports which button closed the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
    //=========================================================================
    // 実際の表示情報N`具
    //=========================================================================
    public partial class CConfirmationForm : Form
    {
        //   フォームの表示状態を調整す
        private void AdjustComponent()
        {
            // 
            // m_roMessageLabel
            //
            Font roSource = SystemFonts.DialogFont;
            // The font family follows the system dialog font, while the size and weight are fixed
            // at 12-point bold.
            Font roItem = new Font(roSource.Name, 12, FontStyle.Bold);

            // Both constructors call this after InitializeComponent, so this font replaces
            // whatever font ApplyResources gave the message label.
            m_roMessageLabel.Font = roItem;
        }


        //=========================================================================
        // コンスパラメータ
        //=========================================================================
        public CConfirmationForm()
            : base()
        {
            // フォームコンポ`ネントを初期
            InitializeComponent();

            // フォームの状_を整
            AdjustComponent();
        }

        public CConfirmationForm(CConfirmationFormState roFormState)
            : base()
        {
            // フォームコンポ`ネントを初期
            InitializeComponent();

            // フォームの状_を整
            AdjustComponent();

            m_roFormState = roFormState;
            // The BindingSource's DataSource is a type, so it starts as an empty list of
            // CConfirmationFormState. Add makes this state its only and current item, and every
            // bound control reads from it.
            m_roConfirmationFormStateBindingSource.Add(m_roFormState);
        }

        //=========================================================================
        // プロパティ
        //=========================================================================
        public Icon Icon1
        {
            set
            {
                m_roFormState.Icon1 = value;
                // No binding in InitializeComponent names Icon1. The refresh still makes every
                // bound property, Bitmap1 among them, be read again.
                RefreshFormState();
            }

            get
            {
                return m_roFormState.Icon1;
            }
        }

        public string Label1
        {
            set
            {
                // バインドされたデ`タリストに更新を反映させる
                m_roFormState.StatusField = value;
                // Each setter ends with this refresh so the label shows the new text as soon as
                // the property is set.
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
                m_roFormState.MessageField = value;
                RefreshFormState();
            }

            get
            {
                return m_roFormState.MessageField;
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

        public CConfirmationFormState FormState
        {
            // バインド先のデ`タソ`スを取得
            get
            {
                // Returns the bound object itself, not a copy. After changing it directly, call
                // RefreshFormState so the controls read it again.
                return m_roFormState;
            }

            set
            {
                // The previous state object is dropped, not updated, so a caller still holding it
                // no longer affects the form.
                m_roFormState = value;
                // The binding source shows its own item, so the new state replaces the old one there.
                m_roConfirmationFormStateBindingSource.Clear();
                m_roConfirmationFormStateBindingSource.Add(m_roFormState);
                // Clear and Add only swap the item. The refresh makes the controls read every
                // value from the new object.
                RefreshFormState();
            }
        }


        //=========================================================================
        // バインドされたデ`タソ`ス状_の更新
        //=========================================================================
        public void RefreshFormState()
        {
            // ResetBindings makes every control bound to this source read all values of its
            // current item again. The false argument says only the values changed, not the item's
            // set of properties, so the bindings are not rebuilt.
            m_roConfirmationFormStateBindingSource.ResetBindings(false);
        }


        //=========================================================================
        // ローカル
        //=========================================================================
        protected CConfirmationFormState m_roFormState;

        //=========================================================================
        // イベントハンドリング
        //=========================================================================
        // [OK]ボタン
        private void m_roOKButton_Click(object sender, EventArgs e)
        {
            // ダイアログと自フォームを閉じる
            this.Close();
        }

        // [Cancel]ボタン
        private void m_roCancelButton_Click(object sender, EventArgs e)
        {
            // ダイアログと自フォームを閉じる
            this.Close();
        }
    }
}
