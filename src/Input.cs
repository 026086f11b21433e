using RPGHelper.Actions;
using System;
using System.Collections.Generic;

namespace RPGHelper.Game.DTO
{
    /// <summary>
    /// Description of one game input, turned into a control by InputControlCreator.GetControls.
    /// Each option is a pair that the controls read as Item1 and Item2.
    /// </summary>
    public class Input
    {
        public string Name { get; set; }

        public InputType InputType { get; set; }

        public List<Tuple<string, string>> Options { get; set; }
    }
}
