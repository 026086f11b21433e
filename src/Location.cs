/*
 * Lets the user pick one location from a list built from the options' second values and reports
 * that choice. The selection starts as the text "None" rather than null, so the control counts as
 * valid before anything is picked.
 */
using RPGHelper.Game.DTO;
using System.Linq;
using System.Collections.Generic;
using System.Windows;

namespace RPGControls
{
    public class Location : BaseRPGInputControl
    {
        public static readonly DependencyProperty LocationsProperty =
            DependencyProperty.Register("Locations", typeof(List<string>), typeof(Location));
        public List<string> Locations
        {
            get => (List<string>)GetValue(LocationsProperty);
            set => SetValue(LocationsProperty, value);
        }

        public static readonly DependencyProperty SelectedLocationProperty =
            DependencyProperty.Register("SelectedLocation", typeof(string), typeof(Location));
        public string SelectedLocation
        {
            get => (string)GetValue(SelectedLocationProperty);
            set => SetValue(SelectedLocationProperty, value);
        }

        static Location()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Location),
                new FrameworkPropertyMetadata(typeof(Location)));
        }

        public Location(Input input) : base(input) 
        {
            Locations = input.Options.Select(o => o.Item2).ToList();
            // "None" need not appear in Locations; it is what Input returns if the user never
            // chooses.
            SelectedLocation = "None";
        }

        public override bool ValidInput { get => SelectedLocation != null; set { } }

        /// <summary>
        /// Always a one-element list holding the current selection.
        /// </summary>
        public override List<string> Input { get => new List<string> { SelectedLocation }; set { } }
    }
}
