/*
 * Presents one yes/no option labelled with the first option's second value and reports whether it
 * is ticked, as text. It is always valid because either state is an answer.
 */
using RPGHelper.Game.DTO;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace RPGControls
{
    public class InputCheckbox : BaseRPGInputControl
    {
        public static readonly DependencyProperty CheckboxNameProperty =
        DependencyProperty.Register("CheckboxName", typeof(string), typeof(InputCheckbox));
        public string CheckboxName
        {
            get => (string)GetValue(CheckboxNameProperty);
            set => SetValue(CheckboxNameProperty, value);
        }

        public static readonly DependencyProperty CheckedProperty =
            DependencyProperty.Register("Checked", typeof(bool), typeof(InputCheckbox));
        public bool Checked
        {
            get => (bool)GetValue(CheckedProperty);
            set => SetValue(CheckedProperty, value);
        }

        static InputCheckbox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(InputCheckbox),
                new FrameworkPropertyMetadata(typeof(InputCheckbox)));
        }
        public InputCheckbox(Input input) : base(input)
        {
            // Options must contain at least one entry, or First throws.
            CheckboxName = input.Options.First().Item2;
        }

        public override bool ValidInput { get => true; set { } }

        /// <summary>
        /// Checked starts at its registered default of false, so an untouched box reports "False"
        /// and a ticked one "True".
        /// </summary>
        public override List<string> Input { get => new List<string> { Checked.ToString() }; set { } }
    }
}
