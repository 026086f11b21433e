/*
 * Holds a percentile roll, entered by hand or generated by a routed command, and accepts it only
 * as a whole number from 1 to 100.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RPGHelper.Game.DTO;

namespace RPGControls
{
    public class Roll : BaseRPGInputControl
    {
        public static readonly DependencyProperty RollProperty =
            DependencyProperty.Register("RollValue", typeof(string), typeof(Roll));
        public string RollValue
        {
            get => (string)GetValue(RollProperty);
            set => SetValue(RollProperty, value);
        }

        static Roll()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Roll),
                new FrameworkPropertyMetadata(typeof(Roll)));
        }

        /// <summary>
        /// One command object shared by all Roll controls; each instance binds it to its own
        /// handler, so sending it to a given control rolls for that control.
        /// </summary>
        public static readonly ICommand RandomRoll = new RoutedCommand();

        public Roll(Input input) : base(input) 
        {
            // The prompt text fails the parse, so the control is invalid until a roll is entered.
            RollValue = "Roll";
            CommandBindings.Add(new CommandBinding(RandomRoll, RandomRollCommand));
        }

        public override bool ValidInput
        {
            get
            {
                var isValid = false;

                try
                {
                    var num = Convert.ToInt32(RollValue);
                    // "1" and "100" pass; "0", "101" and non-numeric text fail.
                    if (num > 0 && num < 101)
                        isValid = true;

                }
                catch { }

                return isValid;
            }
            set { }
        }

        public override List<string> Input { get => new List<string> { RollValue }; set { } }

        public void RandomRollCommand(object sender, ExecutedRoutedEventArgs e)
        {
            // The upper bound of Next is exclusive, so results run from 1 to 100.
            RollValue = new Random().Next(1, 101).ToString();
        }
    }
}
