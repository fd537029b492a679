// The host: Unity's part of starting the game. It builds the start scene in code (the objects the
// start scene holds), hands it to the stand-in engine and then reads typed lines until "quit":
//   click <path>, type <path> <text>, show [path], wait <seconds>, frames <n>, quit
using System;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameStart;
using Assets.Scripts.Pay;
using Assets.Scripts.TipPoint;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Enum;
using Assets.Scripts.UI.Viewer.SpecialGuest;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        BuildStartScene();
        StandInPlayer.Run(Console.In, Console.Out);
    }

    // The start scene: UIManager with its camera and one canvas per layer, GameMaster (its tutorial
    // switch on), the entry, the network mask, the tip points and the special guests' first-visit
    // card (RookieSGuestManager, which nothing else adds). Every object is made inactive
    // first and woken once all are there, as a scene load does. The mask, the tip points and the guest cards sit under UIManager, which
    // outlives the start scene (the blank scene replaces it after the intro).
    public static void BuildStartScene()
    {
        StandInPlayer.BeginScene("main_video");
        GameObject ui = BuildUIManager();
        GameObject master = Inactive("GameMaster");
        master.AddComponent<GameMaster>().isRookie = true;
        GameObject entry = Inactive("ManagerGameEntry");
        entry.AddComponent<ManagerGameEntry>();
        GameObject pay = Inactive("WhyPay");
        pay.AddComponent<WhyPay>();
        GameObject mask = new GameObject("OverAllMaskMgr");
        mask.transform.SetParent(ui.transform, false);
        mask.AddComponent<OverAllMaskMgr>();
        GameObject tips = new GameObject("TipPointManager");
        tips.transform.SetParent(ui.transform, false);
        tips.AddComponent<TipPointManager>();
        GameObject guests = new GameObject("RookieSGuestManager");
        guests.transform.SetParent(ui.transform, false);
        guests.AddComponent<RookieSGuestManager>();
        foreach (GameObject go in new[] { ui, master, entry, pay })
        {
            go.SetActive(true);
        }
    }

    // UIManager, still inactive, with its camera and one canvas per layer.
    public static GameObject BuildUIManager()
    {
        GameObject ui = Inactive("UIManager");
        GameObject camera = new GameObject("Camera");
        camera.AddComponent<Camera>();
        camera.transform.SetParent(ui.transform, false);
        foreach (EnumUILayer layer in Enum.GetValues(typeof(EnumUILayer)))
        {
            GameObject canvas = new GameObject("Canvas_" + layer);
            canvas.AddComponent<Canvas>();
            canvas.transform.SetParent(ui.transform, false);
        }
        ui.AddComponent<UIManager>();
        return ui;
    }

    private static GameObject Inactive(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }
}
