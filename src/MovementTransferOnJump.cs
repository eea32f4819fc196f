/// <summary>
/// Four options, None through PermaLocked, with implicit values 0 to 3.
/// </summary>
[System.Serializable]
public enum MovementTransferOnJump
{
    None,
    InitTransfer,
    PermaTransfer,
    PermaLocked,
}
