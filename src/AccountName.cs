/// <summary>
/// Enumerates seven account names, numbered zero through six in declared order.
/// </summary>
public enum AccountName {
    JalvaNex = 0,
    GarleTec = 1,
    BrameFen = 2,
    TalriZa = 3,
    BrataLio = 4,
    SelvaLin = 5,
    RenbeBex = 6,
}
