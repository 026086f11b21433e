/*
 * Lets the user pick a skill from entries shown as name(value), built from each option's two
 * values, and reports the skill name without the value. Nothing is selected at first, so the
 * control is invalid until a choice is made.
 */
using RPGHelper.Game.DTO;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace RPGControls
{
    public class Skill : BaseRPGInputControl
    {
        public static readonly DependencyProperty SkillsProperty =
            DependencyProperty.Register("Skills", typeof(List<string>), typeof(Skill));
        public List<string> Skills
        {
            get => (List<string>)GetValue(SkillsProperty);
            set => SetValue(SkillsProperty, value);
        }
        
        public static readonly DependencyProperty SelectedSkillProperty =
            DependencyProperty.Register("SelectedSkill", typeof(string), typeof(Skill));
        public string SelectedSkill
        {
            get => (string)GetValue(SelectedSkillProperty);
            set => SetValue(SelectedSkillProperty, value);
        }

        static Skill()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Skill),
                new FrameworkPropertyMetadata(typeof(Skill)));
        }

        public Skill(Input input) : base(input)
        {
            Skills = input.Options.Select(o => o.Item1 + "(" + o.Item2 + ")").ToList();
            SelectedSkill = null;
        }

        public override bool ValidInput { get => SelectedSkill != null; set { } }

        public override List<string> Input 
        { 
            get
            {
                // SelectedSkill must not be null here or this throws, so read Input only when
                // ValidInput is true.
                if (SelectedSkill.Count(c => c == '(') == 1)
                {
                    var inputs = new List<string>();
                    // A single '(' means only the value is in brackets: "Athletics(30)" gives
                    // "Athletics".
                    inputs.Add(SelectedSkill.Split('(')[0]);
                    return inputs;
                }
                else
                {
                    var inputs = new List<string>();
                    // With two brackets, the first belongs to the name: "Melee (Basic)(45)" splits
                    // into "Melee ", "Basic)" and "45)", which gives "Melee (Basic)".
                    inputs.Add(SelectedSkill.Split('(')[0] + "(" + SelectedSkill.Split('(')[1]);
                    return inputs;
                }
            }
            set { } 
        }
    }
}
