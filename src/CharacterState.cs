/// <summary>
/// Five movement states, Idle through Jumping, pinned to values 0 to 4.
/// </summary>
[System.Serializable]
public enum CharacterState
{ // Character states
    Idle = 0,
    Walking = 1,
    Trotting = 2,
    Running = 3,
    Jumping = 4
}
