/*
 * Names a UnityEvent whose int argument is the selected index.
 */
using UnityEngine.Events;

public class SelectMenuScreenEvent : UnityEvent<int>
{
}
