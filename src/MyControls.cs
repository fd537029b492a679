/*
 * Wires three buttons to the adapter in Start: show robots only, sort by name, and return to the
 * full default list.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyControls : MonoBehaviour
{

    // ===== Dependency injection
    public MyAdapter adapter;
    public Button btnShowRobots;
    public Button btnSortByName;
    public Button btnDefault;
    // ===========

    void Start()
    {
        btnShowRobots.onClick.AddListener(() =>
        {
            adapter.showRobots();
        });

        btnSortByName.onClick.AddListener(() =>
        {
            adapter.sortByNames();
        });

        btnDefault.onClick.AddListener(() =>
        {
            adapter.showDefault();
        });
    }
}
