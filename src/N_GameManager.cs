using UnityEngine;

/// <summary>
/// The GameManager as the N_ scripts name it: the one component answers both names.
/// </summary>
public class N_GameManager : GameManager {
}
