using UnityEngine;

/// <summary>
/// Selection effect of a role; RoleBorder keeps a reference to it.
/// </summary>
public class RoleSelectEffect : MonoBehaviour
{
}
