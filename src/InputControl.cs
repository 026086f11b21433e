/*
 * Base class and interface for the game input controls. Each control takes its display name from
 * the Input it is built from, and callers read Input and ValidInput through IRPGInput without
 * knowing the concrete control.
 */
using RPGHelper.Game.DTO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RPGControls
{
    public abstract class BaseRPGInputControl : Control, IRPGInput
    {
        public static readonly DependencyProperty InputNameProperty =
        DependencyProperty.Register("InputName", typeof(string), typeof(BaseRPGInputControl));

        public string InputName
        {
            get => (string)GetValue(InputNameProperty);
            set => SetValue(InputNameProperty, value);
        }

        public virtual List<string> Input { get; set; }

        public virtual bool ValidInput { get; set; }

        public BaseRPGInputControl(Input input) {
            InputName = input.Name;
        }
    }

    public interface IRPGInput
    {
        string InputName { get; set; }
        List<string> Input { get; set; }
        bool ValidInput { get; set; }
    }
}
