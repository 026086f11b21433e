/*
 * Collects a count of success levels typed as text and accepts it only when it parses as a
 * non-negative whole number. The starting text is a prompt that fails that parse, so the control
 * reports invalid until a number is entered.
 */
using RPGHelper.Game.DTO;
using System;
using System.Collections.Generic;
using System.Windows;

namespace RPGControls
{
    public class NumberOfSL : BaseRPGInputControl
    {
        public static readonly DependencyProperty SuccessLevelsProperty =
            DependencyProperty.Register("SuccessLevels", typeof(string), typeof(NumberOfSL));
        public string SuccessLevels
        {
            get => (string)GetValue(SuccessLevelsProperty);
            set => SetValue(SuccessLevelsProperty, value);
        }

        static NumberOfSL()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NumberOfSL),
                new FrameworkPropertyMetadata(typeof(NumberOfSL)));
        }
        public NumberOfSL(Input input) : base(input)
        {
            SuccessLevels = "Success Levels";
        }

        public override bool ValidInput {
            get 
            { 
                var isValid = false;

                try
                {
                    // Non-numeric or int-overflowing text throws and is caught, leaving false; "0"
                    // and "2" pass, "-1" fails.
                    if (Convert.ToInt32(SuccessLevels) >= 0)
                        isValid = true;

                }
                catch { }

                return isValid;
            }
            set { } 
        }

        /// <summary>
        /// Returns the raw text, not the parsed number.
        /// </summary>
        public override List<string> Input { get => new List<string> { SuccessLevels }; set { } }
    }
}
