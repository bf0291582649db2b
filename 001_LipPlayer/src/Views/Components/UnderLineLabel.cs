/*
 * Underlines the label and attaches one tap recognizer. A tap runs the bound Command with a null
 * parameter, but only when Command is set and CanExecute(null) returns true.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
    /// <summary>
    /// An underlined label that runs Command when tapped, like a link.
    /// </summary>
    public class UnderLineLabel : Label
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(UnderLineLabel), default(ICommand));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public UnderLineLabel()
        {
            TextDecorations = TextDecorations.Underline;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                // A null Command makes the conditional yield null, and ?? false turns that into no
                // action.
                if (Command?.CanExecute(null) ?? false)
                {
                    Command.Execute(null);
                }
            };
            GestureRecognizers.Add(tap);
        }
    }
}
