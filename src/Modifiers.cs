/*
 * Groups modifier options by their first value into named lists, each with its own current
 * selection, and collects the chosen values. Each group raises PropertyChanged when its selection
 * is assigned. Modifiers listens to every group and rebuilds a comma-joined Selections string for
 * display, while Input returns the chosen values as a list.
 */
using RPGHelper.Game.DTO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace RPGControls
{
    public class ModifierOptions : INotifyPropertyChanged
    {
        public const string NotSelectedString = "Not Selected";
        public ModifierOptions(string name)
        {
            Name = name;
            Options = new List<string>();
            // A new group starts on the NotSelectedString marker, which both Selections and Input
            // leave out.
            Selected = NotSelectedString;
        }

        List<string> options;
        public List<string> Options
        {
            get => options;
            set => options = value;
        }

        string name;
        public string Name
        {
            get => name;
            set => name = value;
        }

        /// <summary>
        /// Writing this field directly raises no PropertyChanged, so Modifiers.Selections is not
        /// rebuilt; only the Selected setter notifies.
        /// </summary>
        public string selected;


        public string Selected
        {
            get { return selected; }
            set 
            {
                selected = value;
                // Raised on every assignment, even when the value has not changed.
                OnPropertyChanged("Selected");
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class Modifiers : BaseRPGInputControl
    {
        public static readonly DependencyProperty ModifierOptionsProperty =
            DependencyProperty.Register("ModifierOptions", typeof(List<ModifierOptions>), typeof(Modifiers));
        public List<ModifierOptions> ModifierOptions
        {
            get => (List<ModifierOptions>)GetValue(ModifierOptionsProperty);
            set => SetValue(ModifierOptionsProperty, value);
        }

        public static readonly DependencyProperty SelectionsProperty =
            DependencyProperty.Register("Selections", typeof(string), typeof(Modifiers));
        public string Selections
        {
            get => (string)GetValue(SelectionsProperty);
            set => SetValue(SelectionsProperty, value);
        }

        static Modifiers()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Modifiers),
                new FrameworkPropertyMetadata(typeof(Modifiers)));
        }
        public Modifiers(Input input) : base(input) 
        {
            ModifierOptions = new List<ModifierOptions>();
            foreach (var option in input.Options)
            {
                // Options that share a first value join one group in the order they are seen. For
                // example, ("Cover","Half"), ("Cover","Full") and ("Light","Dark") give Cover
                // [Half, Full] and Light [Dark].
                if(!ModifierOptions.Any(o => o.Name == option.Item1))
                {
                    var m = new ModifierOptions(option.Item1);
                    ModifierOptions.Add(m);
                    // The handler is subscribed only when a group is created, so it is attached
                    // once per group.
                    m.PropertyChanged += SelectionMade;
                }

                ModifierOptions.First(o => o.Name == option.Item1).Options.Add(option.Item2);
            }
        }

        private void SelectionMade(object sender, PropertyChangedEventArgs e)
        {
            string str = string.Empty;
            foreach (var o in ModifierOptions)
            {
                // Skips null, empty and marker selections and leaves a trailing comma; Cover
                // "Full" with Light "Dark" gives "Full,Dark,".
                if(!string.IsNullOrEmpty(o.Selected) && o.Selected != RPGControls.ModifierOptions.NotSelectedString)
                    str += o.Selected + ",";
            }
            Selections = str;
        }
        public override bool ValidInput { get => true; set { } }

        public override List<string> Input { get => ModifierOptions.Where(o => o.Selected != RPGControls.ModifierOptions.NotSelectedString).Select(o => o.Selected).ToList(); set { } }
    }
}
