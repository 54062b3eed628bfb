using System.Windows.Forms;

namespace JALDELIX.DataControl
{
    /// <summary>
    /// The base of the client's panels, such as TopicList: a plain UserControl.
    /// </summary>
    public class PanelControl : UserControl
    {
    }
}
