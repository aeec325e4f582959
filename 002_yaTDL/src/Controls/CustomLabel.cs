using System.Windows.Controls;

namespace yaTDL.Controls {
    /// <summary>
    /// The Label that TaskControl shows a Task's content in.
    /// </summary>
    public class CustomLabel : Label {
    }// </class>
}// </ns>
