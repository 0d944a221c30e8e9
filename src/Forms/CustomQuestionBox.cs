/*
 * The application's modal Yes/No question; ShowBox answers DialogResult.Yes only when Yes was
 * pressed and DialogResult.No otherwise.
 */
namespace DalriZo.Forms
{
    public class CustomQuestionBox : Form
    {
        private CustomQuestionBox(string title, string message)
        {
            var btnYes = new Button { Name = "btnYes", Text = "Yes", DialogResult = DialogResult.Yes };
            var btnNo = new Button { Name = "btnNo", Text = "No", DialogResult = DialogResult.No };
            CustomMessageBox.Build(this, title, message, Color.FromArgb(0, 121, 107), "?", btnYes, btnNo);
            AcceptButton = btnYes;
            CancelButton = btnNo;
        }

        public static DialogResult ShowBox(string title, string message)
        {
            using var box = new CustomQuestionBox(title, message);
            return CustomMessageBox.ShowOver(box) == DialogResult.Yes ? DialogResult.Yes : DialogResult.No;
        }
    }
}
