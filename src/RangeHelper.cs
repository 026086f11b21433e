/*
 * Converts a distance typed by the user into a range band for a weapon whose range is the first
 * option's value. That range is kept in wepRange, and Range holds the distance text. A change
 * callback on Range recomputes Difficulty, which is what Input reports, and RangeTable lists each
 * band's limit for display.
 */
using RPGHelper.Game.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace RPGControls
{
    public class RangeHelper : BaseRPGInputControl
    {
        public static readonly DependencyProperty RangeProperty =
            DependencyProperty.Register("Range", typeof(string), typeof(RangeHelper),
                new FrameworkPropertyMetadata(new PropertyChangedCallback(RangeChangedCallback)));
        public string Range
        {
            get => (string)GetValue(RangeProperty);
            set => SetValue(RangeProperty, value);
        }

        private static void RangeChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var help = d as RangeHelper;
            // This callback reads wepRange, so in the constructor wepRange must be assigned before
            // Range.
            help.Difficulty = DistanceToRange(Convert.ToInt32(help.Range), help.wepRange);
        }

        public static readonly DependencyProperty DifficultyProperty =
            DependencyProperty.Register("Difficulty", typeof(string), typeof(RangeHelper));
        public string Difficulty
        {
            get => (string)GetValue(DifficultyProperty);
            set => SetValue(DifficultyProperty, value);
        }

        public static readonly DependencyProperty RangeTableProperty =
            DependencyProperty.Register("RangeTable", typeof(List<string>), typeof(RangeHelper));
        public List<string> RangeTable
        {
            get => (List<string>)GetValue(RangeTableProperty);
            set => SetValue(RangeTableProperty, value);
        }

        private int wepRange;

        static RangeHelper()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RangeHelper),
                new FrameworkPropertyMetadata(typeof(RangeHelper)));
        }

        public RangeHelper(Input input) : base(input) 
        {
            // Assigning Range below fires the callback and overwrites this value; with a wepRange
            // of 30, the starting distance of 30 lands in "Medium".
            Difficulty = "Medium";
            // The first option's value must be an integer string, or Convert throws.
            wepRange = Convert.ToInt32(input.Options.First().Item2);
            Range = input.Options.First().Item2;
            RangeTable = RangeTableCreator();
        }

        /// <summary>
        /// Valid only when Range is a whole number, because other text leaves Difficulty at the
        /// band of the last number entered.
        /// </summary>
        public override bool ValidInput { get => int.TryParse(Range, out _); set { } }

        public override List<string> Input { get => new List<string> { Difficulty }; set { } }

        /// <summary>
        /// Uses float division, so a weapon range of 24 shows Point Blank as 2.4, Short as 12, then
        /// 24, 48 and 72.
        /// </summary>
        private List<string> RangeTableCreator()
        {
            return new List<string>
            {
                "Point Blank = " + ((float)wepRange / 10).ToString(),
                "Short = " + ((float)wepRange / 2).ToString(),
                "Medium = " + wepRange.ToString(),
                "Long = " + (wepRange * 2).ToString(),
                "Extreame = " + (wepRange * 3).ToString()
            };
        }

        /// <summary>
        /// Tests bands from nearest outward and returns the first match, using integer division.
        /// With a wepRange of 24 the limits are 2, 12, 24, 48 and 72, so a distance of 3 is Short
        /// even though the table shows 2.4, 13 is Medium and 73 is Out Of Range.
        /// </summary>
        public static string DistanceToRange(int distance, int wepRange)
        {
            string range = "Out Of Range";

            if (wepRange / 10 >= distance)
                range = "Point Blank";
            else if (wepRange / 2 >= distance)
                range = "Short";
            else if (wepRange >= distance)
                range = "Medium";
            else if (wepRange * 2 >= distance)
                range = "Long";
            else if (wepRange * 3 >= distance)
                range = "Extreame";

            return range;
        }
    }
}
