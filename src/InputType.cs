namespace RPGHelper.Actions
{
    /// <summary>
    /// Kind of game input, one for each control that InputControlCreator.GetControls makes.
    /// </summary>
    public enum InputType
    {
        Advantage,
        Roll,
        SL,
        Modifier,
        Opponent,
        Wep,
        Skill,
        Range,
        Checkbox,
        Location
    }
}
