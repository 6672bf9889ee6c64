// Stand-in for the WPF Toolkit's System.Windows.Controls.Layout.Toolkit assembly: only the
// Accordion and AccordionItem that MainWindow.xaml uses, built on ItemsControl and Expander.
namespace System.Windows.Controls
{
    /// <summary>
    /// Lays its items out in a column
    /// </summary>
    public class Accordion : ItemsControl
    {
    }

    /// <summary>
    /// Shows its Header and opens and closes its content
    /// </summary>
    public class AccordionItem : Expander
    {
    }
}
