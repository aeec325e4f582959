using System.Windows.Controls;

namespace yaTDL.Controls {
    /// <summary>
    /// The TextBox that TaskControl edits a Task's content in.
    /// </summary>
    public class CustomTextBox : TextBox {
    }// </class>
}// </ns>
