/*
 * Lets the user choose one opponent from a list built from the options' second values and reports
 * that name. The selection starts as null, so the control is invalid until a choice is made.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RPGHelper.Game.DTO;
namespace RPGControls
{
    public class Opponent : BaseRPGInputControl
    {
        public static readonly DependencyProperty OpponentsProperty =
            DependencyProperty.Register("Opponents", typeof(List<string>), typeof(Opponent));
        public List<string> Opponents
        {
            get => (List<string>)GetValue(OpponentsProperty);
            set => SetValue(OpponentsProperty, value);
        }

        public static readonly DependencyProperty SelectedOpponentProperty =
            DependencyProperty.Register("SelectedOpponent", typeof(string), typeof(Opponent));
        public string SelectedOpponent
        {
            get => (string)GetValue(SelectedOpponentProperty);
            set => SetValue(SelectedOpponentProperty, value);
        }

        static Opponent()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Opponent),
                new FrameworkPropertyMetadata(typeof(Opponent)));
        }

        public Opponent(Input input) : base(input) 
        {
            Opponents = input.Options.Select(o => o.Item2).ToList();
            // Unlike Location, which starts on "None", no default opponent is chosen.
            SelectedOpponent = null;
        }

        /// <summary>
        /// Any chosen entry counts as valid; nothing else is checked.
        /// </summary>
        public override bool ValidInput { get => SelectedOpponent != null; set { } }

        /// <summary>
        /// If this is read before a choice is made, it gives a one-element list holding null.
        /// </summary>
        public override List<string> Input { get => new List<string> { SelectedOpponent }; set { } }
    }
}
