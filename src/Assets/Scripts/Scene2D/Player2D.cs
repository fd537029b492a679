/*
 * Moves a 2D player sprite in the plane and keeps the depth of its render plane in order. Motion
 * comes from three sources: a patrol along the named iTweenPath that turns back at each end, a
 * one-time walk along a path or to a point that runs a callback when done, and WASD input when
 * keyboard control is on. Each walking step turns the linked PlayerCtr toward its target, then
 * tweens X and Y separately at a constant speed. SetZ or UseObjChangeZ sets baseZ, and a repeating
 * MicroForZ call offsets Z by local Y. Init must run before any movement, because the steps use
 * player and playerCtr.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using UDCore.UD;
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    public class Player2D : MonoBehaviour
    {
        private PlayerCtr playerCtr;
        public MeshRenderer RenderPlane;

        /// <summary>
        /// Angle correction passed to UtilS2D.VectorAngle. Start resets it to defAngerFix, and SetZ
        /// changes it to 9 on stairs.
        /// </summary>
        float angerFix;
        /// <summary>
        /// 2D角度修正
        /// </summary>
        private float defAngerFix = 18;
        #region Path
        /// <summary>
        /// Waypoint list shared by the patrol (StartMove) and DoPath, so starting either one
        /// replaces the other's points and index.
        /// </summary>
        List<Vector3> trans = new List<Vector3>();
        /// <summary>
        /// Index of the waypoint being walked to. The completion callbacks advance it.
        /// </summary>
        int index = 0;
        bool isReversed = false;
        bool isMoveing = false;
        public float speed = 10;
        /// <summary>
        /// 键盘控制
        /// </summary>
        public bool isKeyboardCtr = false;
        /// <summary>
        /// 键盘控制移动速度
        /// </summary>
        public float KeyBoardCtrSpeed = 1;
        /// <summary>
        /// When true, Start begins the patrol along patn in forward order.
        /// </summary>
        public bool AutoMove = false;
        /// <summary>
        /// path名字
        /// </summary>
        public string patn = "round";
        #endregion
        void Start()
        {
            angerFix = defAngerFix;
            if (AutoMove)
            {
                StartMove(false);
            }
        }
        private void OnEnable()
        {
            // Re-applies depth every 0.11 s, just after each 0.1 s Z tween has ended, for as long
            // as the component is enabled.
            InvokeRepeating("MicroForZ", 0.11f, 0.11f);
        }
        private void OnDisable()
        {
            CancelInvoke("MicroForZ");
        }
        private PlayerBase player;
        public string playerID;
        /// <summary>
        /// Binds this sprite to its PlayerBase: it copies the ID, takes the PlayerCtr and shows
        /// that controller's material on RenderPlane.
        /// </summary>
        public void Init(PlayerBase _playerBase)
        {
            player = _playerBase;
            playerID= _playerBase.playerID;

            playerCtr = _playerBase.playerCtr;
            RenderPlane.material = playerCtr._material;
        }
        /// <summary>
        /// Takes the material again from playerCtr. Call it after PlayerCtr.ReInsTex so the plane
        /// shows the newly built material.
        /// </summary>
        public void ReInsTex()
        {
            RenderPlane.material = playerCtr._material;
        }

        #region 层级
        public int TriggerDownLayer;
        #endregion

        #region 遮挡
        private float baseZ = 0;
        public bool isUseObj = false;
        public void UseObjChangeZ(int Layer,int Order)
        {
            // Fixed depth while an object is in use, z = -10*Layer - Order - 0.1. For example,
            // Layer 2 and Order 3 give -23.1.
            float z = -10 * Layer - 1 * Order-0.1f;
            RenderPlane.transform.DOLocalMoveZ(z, 0.1f).SetEase(Ease.Linear);
            isUseObj = true;
            // Stops the periodic Y offset so it cannot overwrite the fixed depth until UnUseObj is
            // called.
            CancelInvoke("MicroForZ");
            baseZ = z;
        }
        public void UnUseObj()
        {
            // baseZ keeps the value from UseObjChangeZ until the next SetZ, so MicroForZ restarts
            // from that depth.
            isUseObj = false;
            InvokeRepeating("MicroForZ", 0.11f, 0.11f);
        }
        #endregion

        public void SetZ(int DownLayer, TriggerType ttype)
        {
            // Base depth for a trigger layer, -10*DownLayer - 9.1. For example, DownLayer 1 gives
            // -19.1. The value is applied on the next MicroForZ tick, not here.
            baseZ = -DownLayer * 10-9-0.1f;

            switch (ttype)
            {
                case TriggerType.ground:
                    angerFix = defAngerFix;
                    break;
                case TriggerType.stairs:
                    angerFix = 9;
                    break;
                default:
                    angerFix = defAngerFix;
                    break;
            }
        }

        /// <summary>
        /// 防止同层的两个对象同z
        /// </summary>
        void MicroForZ()
        {
            // A baseZ of 0 means no depth has been set yet, so nothing moves. While an object is
            // in use, the fixed depth is kept.
            if (baseZ != 0&&!isUseObj)
            {
                // Adds 0.001 per unit of local Y so that sprites on the same layer get different Z
                // values. For example, baseZ -19.1 at y = 5 gives -19.095.
                RenderPlane.transform.DOLocalMoveZ(baseZ + this.transform.localPosition.y * 0.001f, 0.1f).SetEase(Ease.Linear);
            }
        }

        /// <summary>
        /// 开始移动AI巡逻
        /// </summary>
        public void StartMove(bool _isReversed)
        {
            // Loads the waypoints of patn, reversed if asked, and starts again at the first point.
            // OnMovePointCompont calls this again with the direction flipped, so the patrol goes
            // back and forth with no end.
            isMoveing = true;
            isReversed = _isReversed;
            if (isReversed)
            {
                trans = iTweenPath.GetPathReversed(patn).ToList();
            }
            else
            {
                trans = iTweenPath.GetPath(patn).ToList();
            }
            index = 0;
            DoMoveAndRota();
        }
        /// 朝向+移动

        void DoMoveAndRota()
        {
            // Faces the waypoint, then tweens X and Y over the same time, distance/speed, so the
            // path is a straight line. For example, 5 units at speed 10 takes 0.5 s. Only the X
            // tween carries the completion callback, because both tweens end together.
            Debug.Log(player.dicKey + ":DoMoveAndRota");
            playerCtr.SetDir(GetAngerByTarget(new Vector2(trans[index].x, trans[index].y)));
            float moveTime = Distance2D(trans[index]) / speed;

            this.transform.DOMoveY(trans[index].y, moveTime).SetEase(Ease.Linear);
            this.transform.DOMoveX(trans[index].x, moveTime).SetEase(Ease.Linear).OnComplete(OnMovePointCompont);
        }
        void OnMovePointCompont()
        {
            index++;
            if (index >= trans.Count)
            {
                // At the end of the list the patrol turns around instead of stopping.
                StartMove(!isReversed);
            }
            else
            {
                DoMoveAndRota();
            }
        }


        /// <summary>
        /// Callback shared by DoPoint and DoPath. A later call replaces an earlier one.
        /// </summary>
        System.Action MoveEndAction;

        #region Point

        public void DoPoint(Vector2 point, System.Action action)
        {
            MoveEndAction = action;
            DoPointStage(point);
        }
        void DoPointStage(Vector2 point)
        {
            playerCtr.SetDir(GetAngerByTarget(point));
            float moveTime = Distance2D(point) / speed;
            // Kills every tween running on this transform. A killed tween does not fire its
            // completion, so a patrol or path chain in progress stops here.
            List<Tween> tlist = DOTween.TweensByTarget(this.transform, false);
            if (tlist != null)
            {
                foreach (Tween t in tlist)
                {
                    t.Kill();
                }
            }

            this.transform.DOMoveY(point.y, moveTime).SetEase(Ease.Linear);
            this.transform.DOMoveX(point.x, moveTime).SetEase(Ease.Linear);


            // Completion is timed with Invoke over moveTime instead of a tween callback.
            Invoke("OnPointStageCompont", moveTime);

        }
        void OnPointStageCompont()
        {
            if (MoveEndAction != null)
            {
                MoveEndAction();
            }
        }
        #endregion
        #region Path
        /// <summary>
        /// 开始移动Path
        /// </summary>
        /// <param name="pathName">Path名字</param>
        /// <param name="action">完成回调</param>
        /// <param name="isSetPosition">设置刚开始的位置</param>
        public void DoPath(string pathName, System.Action action, bool isSetPosition = true, bool Reversed = false)
        {
            // Walks the named path once, optionally snapping to its first point, then runs the
            // action after the last point.
            index = 0;
            if (Reversed)
            {
                trans = iTweenPath.GetPathReversed(pathName).ToList();
            }
            else
            {
                trans = iTweenPath.GetPath(pathName).ToList();
            }
            if (isSetPosition)
            {
                // Keeps the current Z. The first stage then covers zero distance and takes zero
                // time.
                this.transform.position = new Vector3(trans[0].x, trans[0].y, this.transform.position.z);
            }
            MoveEndAction = action;
            DoPathStage();
        }
        void DoPathStage()
        {
            // Same step as DoMoveAndRota, but its completion leads to the one-time path end
            // instead of a turnaround.
            playerCtr.SetDir(GetAngerByTarget(new Vector2(trans[index].x, trans[index].y)));
            float moveTime = Distance2D(trans[index]) / speed;

            this.transform.DOMoveY(trans[index].y, moveTime).SetEase(Ease.Linear);
            this.transform.DOMoveX(trans[index].x, moveTime).SetEase(Ease.Linear).OnComplete(OnPathStageCompont);
        }
        void OnPathStageCompont()
        {
            index++;
            if (index >= trans.Count)
            {
                // Unlike the patrol, the path ends here and the callback runs once.
                if (MoveEndAction != null)
                {
                    MoveEndAction();
                }
            }
            else
            {
                DoPathStage();
            }

        }
        #endregion
        #region 方法
        float Distance2D(Vector3 v3)
        {
            // Ignores Z so that depth offsets do not lengthen move times.
            return Vector2.Distance(new Vector2(this.transform.position.x, this.transform.position.y), new Vector2(v3.x, v3.y));
        }

        /// <summary>
        /// 获取怪物2d方向
        /// </summary>
        /// <param name="v2">目标</param>
        /// <returns>角度</returns>
        public float GetAngerByTarget(Vector2 v2)
        {
            // Gives the angle from the up axis (0,1) to the direction toward v2, with angerFix
            // passed to UtilS2D.VectorAngle. Callers pass the result to PlayerCtr.SetDir(float) as
            // a Y rotation.
            Vector2 v22 = new Vector2(this.transform.position.x, this.transform.position.y);
            Vector2 v23 = v2 - v22;
            return UtilS2D.VectorAngle(new Vector2(0, 1), v23, angerFix);
        }

        /// <summary>
        /// Last direction sent to PlayerCtr by keyboard control, starting at Down. KeyboardDir
        /// falls back to it when no key is held.
        /// </summary>
        Direction8 lastDir = Direction8.Down;
        /// <summary>
        /// 配置8方向
        /// </summary>
        /// <param name="v2"></param>
        /// <returns></returns>
        Direction8 ConfDirByTarget(Vector2 v2)
        {
            // Maps the angle from the right axis (1,0) into eight sectors. The cardinal sectors
            // are about 20 degrees wide and the diagonal ones about 70. For example, 45 gives
            // RightUp, 90 gives Up and 180 gives Left.
            float anger;
            Direction8 dir = Direction8.Down;
            Vector2 v22 = new Vector2(this.transform.position.x, this.transform.position.y);
            Vector2 v23 = v2 - v22;
            anger = UtilS2D.VectorAngle(new Vector2(1, 0), v23);
            if (anger <= 10.1f && anger > -10.1f)//-10~10
            {
                dir = Direction8.Right;
            }
            else if (anger > 10.1f && anger <= 80.1f)//10.1~80.1
            {
                dir = Direction8.RightUp;
            }
            else if (anger > 80.1f && anger <= 100.1)//80.1~100.1
            {
                dir = Direction8.Up;
            }
            else if (anger > 100.1f && anger <= 170)//100.1~170
            {
                dir = Direction8.LeftUp;
            }
            else if (anger > 170 || anger <= -170)//170~-170
            {
                dir = Direction8.Left;
            }
            else if (anger > -170f && anger <= -100.1f)//-170~-100.1
            {
                dir = Direction8.LeftDown;
            }
            else if (anger > -100.1f && anger <= -80.1f)//-100.1~-80.1
            {
                dir = Direction8.Down;
            }
            else if (anger > -80.1f && anger <= -10.1f)//-80.1~-10.1
            {
                dir = Direction8.RightDown;
            }

            return dir;
        }
        #endregion
        #region 键盘
        /// <summary>
        /// Held state of each WASD key, updated only on key-down and key-up events.
        /// </summary>
        bool isDirRight = false;
        bool isDirLeft = false;
        bool isDirUp = false;
        bool isDirDown = false;
        void Update()
        {
            if (isKeyboardCtr)
            {
                KeyBoardCtr();
            }
        }

        void KeyBoardCtr()
        {
            if (Input.GetKey(KeyCode.W))
            {
                // Each held key adds KeyBoardCtrSpeed per second on its axis, so a diagonal moves
                // about 1.41 times as fast. Opposite keys cancel out.
                this.transform.position += new Vector3(0, KeyBoardCtrSpeed * Time.deltaTime);
            }
            if (Input.GetKey(KeyCode.S))
            {
                this.transform.position += new Vector3(0, -KeyBoardCtrSpeed * Time.deltaTime);
            }
            if (Input.GetKey(KeyCode.A))
            {
                this.transform.position += new Vector3(-KeyBoardCtrSpeed * Time.deltaTime, 0);
            }
            if (Input.GetKey(KeyCode.D))
            {
                this.transform.position += new Vector3(KeyBoardCtrSpeed * Time.deltaTime, 0);
            }



            // Facing flags are tracked apart from movement, through press and release events.
            if (Input.GetKeyDown(KeyCode.W))
            {
                isDirUp = true;
            }
            if (Input.GetKeyUp(KeyCode.W))
            {
                isDirUp = false;
            }
            if (Input.GetKeyDown(KeyCode.S))
            {
                isDirDown = true;
            }
            if (Input.GetKeyUp(KeyCode.S))
            {
                isDirDown = false;
            }
            if (Input.GetKeyDown(KeyCode.A))
            {
                isDirLeft = true;
            }
            if (Input.GetKeyUp(KeyCode.A))
            {
                isDirLeft = false;
            }
            if (Input.GetKeyDown(KeyCode.D))
            {
                isDirRight = true;
            }
            if (Input.GetKeyUp(KeyCode.D))
            {
                isDirRight = false;
            }

            Direction8 d8 = KeyboardDir();
            // SetDir is sent only when the direction changes, because each call starts a new 0.2 s
            // rotate tween.
            if (lastDir != d8)
            {
                lastDir = d8;
                playerCtr.SetDir(lastDir);
            }
        }
        Direction8 KeyboardDir()
        {
            // Checks diagonals first, then single keys in the order Down, Up, Left, Right.
            // Opposite keys resolve by that order: W and S together give Down.
            if (isDirRight && isDirUp)
            {
                return Direction8.RightUp;
            }
            else if (isDirRight && isDirDown)
            {
                return Direction8.RightDown;
            }
            else if (isDirLeft && isDirUp)
            {
                return Direction8.LeftUp;
            }
            else if (isDirLeft && isDirDown)
            {
                return Direction8.LeftDown;
            }
            else if (isDirDown)
            {
                return Direction8.Down;
            }
            else if (isDirUp)
            {
                return Direction8.Up;
            }
            else if (isDirLeft)
            {
                return Direction8.Left;
            }
            else if (isDirRight)
            {
                return Direction8.Right;
            }
            return lastDir;
        }
        #endregion
    }
}
