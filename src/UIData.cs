/*
 * Empty base type for item data; AdapterView requires its D parameter to derive from it.
 */
using UnityEngine;

public class UIData {

    public UIData(){}
}
