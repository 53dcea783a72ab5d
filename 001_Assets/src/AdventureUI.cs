/*
 * Menu type derived from BaseMenu whose Start hook is empty, adding no behaviour.
 */
using UnityEngine;

public class AdventureUI : BaseMenu {
    void Start () {
		
	}
}
