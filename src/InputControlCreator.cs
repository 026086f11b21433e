/*
 * Turns a list of input descriptions into WPF controls, choosing one control class per InputType
 * and passing it the whole description to read its name and options from. Controls come back in
 * the same order as the descriptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using RPGHelper.Actions;
using RPGHelper.Game.DTO;

namespace RPGControls
{
    public static class InputControlCreator
    {

        public static List<Control> GetControls(List<Input> inputs)
        {
            List<Control> controls = new List<Control>();

            // The switch has no default, so an InputType without a case adds nothing and the
            // result can be shorter than inputs; a null list throws when it is enumerated.
            foreach (var input in inputs)
                switch (input.InputType)
                {
                    case (InputType.Advantage):
                        controls.Add(new Advantage(input));
                        break;

                    case (InputType.Roll):
                        controls.Add(new Roll(input));
                        break;

                    case (InputType.SL):
                        controls.Add(new NumberOfSL(input));
                        break;

                    case (InputType.Modifier):
                        controls.Add(new Modifiers(input));
                        break;

                    case (InputType.Opponent):
                        controls.Add(new Opponent(input));
                        break;

                    case (InputType.Wep):
                        controls.Add(new Wep(input));
                        break;

                    case (InputType.Skill):
                        controls.Add(new Skill(input));
                        break;

                    case (InputType.Range):
                        controls.Add(new RangeHelper(input));
                        break;

                    case (InputType.Checkbox):
                        controls.Add(new InputCheckbox(input));
                        break;

                    case (InputType.Location):
                        controls.Add(new Location(input));
                        break;
                }
                
                // The foreach body is only the switch, so this return runs after the whole list
                // has been processed.
                return controls;
        }
    }
}
