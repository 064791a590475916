using UnityEngine;

// Parameterless and single-argument callbacks, beside ED_Void_F in Action.cs.
public delegate void ED_Void();

public delegate void ED_Void_S(string s);

public delegate void ED_Void_Go(GameObject go);
