/*
 * Holds a single advantage value as text, seeding it from the first option and accepting it only
 * when it parses as a non-negative whole number. The template edits InputAdvantage, and both
 * ValidInput and Input read only that property.
 */
using RPGHelper.Game.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace RPGControls
{
    public class Advantage : BaseRPGInputControl
    {
        public static readonly DependencyProperty CurrentAdvantageProperty =
            DependencyProperty.Register("CurrentAdvantage", typeof(string), typeof(Advantage));
        public string CurrentAdvantage
        {
            get => (string)GetValue(CurrentAdvantageProperty);
            set => SetValue(CurrentAdvantageProperty, value);
        }

        static Advantage()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Advantage),
                new FrameworkPropertyMetadata(typeof(Advantage)));
        }

        public static readonly DependencyProperty InputAdvantageProperty =
            DependencyProperty.Register("InputAdvantage", typeof(string), typeof(Advantage));
        public string InputAdvantage
        {
            get => (string)GetValue(InputAdvantageProperty);
            set => SetValue(InputAdvantageProperty, value);
        }

        public Advantage(Input input) : base(input) 
        {
            // Options needs at least one entry, since First throws on an empty sequence.
            // CurrentAdvantage keeps the starting value, while InputAdvantage is the one the user
            // changes.
            CurrentAdvantage = input.Options.First().Item2;
            InputAdvantage = input.Options.First().Item2;

        }

        public override bool ValidInput
        {
            get
            {
                var isValid = false;

                try
                {
                    // Non-numeric text, or text too large for an int, throws and is caught,
                    // leaving false; "3" passes, "-1" and "abc" fail.
                    if (Convert.ToInt32(InputAdvantage) >= 0)
                        isValid = true;

                }
                catch { }

                return isValid;
            }
            set { }
        }

        public override List<string> Input { get => new List<string> { InputAdvantage }; set { } }
    }
}
