/*
 * Lets the user pick a weapon from entries shown as name(value), built from each option's two
 * values, and reports only the weapon name. Nothing is selected at first, so the control is
 * invalid until a choice is made.
 */
using RPGHelper.Game.DTO;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace RPGControls
{
    public class Wep : BaseRPGInputControl
    {
        public static readonly DependencyProperty WepsProperty =
            DependencyProperty.Register("Weps", typeof(List<string>), typeof(Wep));
        public List<string> Weps
        {
            get => (List<string>)GetValue(WepsProperty);
            set => SetValue(WepsProperty, value);
        }
        
        public static readonly DependencyProperty SelectedWepProperty =
            DependencyProperty.Register("SelectedWep", typeof(string), typeof(Wep));
        public string SelectedWep
        {
            get => (string)GetValue(SelectedWepProperty);
            set => SetValue(SelectedWepProperty, value);
        }

        static Wep()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Wep),
                new FrameworkPropertyMetadata(typeof(Wep)));
        }

        public Wep (Input input) : base(input)
        {
            // The value in brackets is for display only; Input drops it.
            Weps = input.Options.Select(o => o.Item1 + "(" + o.Item2 + ")").ToList();
            SelectedWep = null;
        }

        public override bool ValidInput { get => SelectedWep != null; set { } }

        public override List<string> Input 
        { 
            get
            {
                var inputs = new List<string>();
                // Keeps only the text before the first '(': "Crossbow(60)" gives "Crossbow".
                // SelectedWep must be non-null here, which is what ValidInput checks.
                inputs.Add(SelectedWep.Split('(')[0]);
                return inputs;
            }
            set { } 
        }
    }
}
