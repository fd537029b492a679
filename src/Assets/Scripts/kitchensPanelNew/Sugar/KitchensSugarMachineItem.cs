/*
 * Runs one slot of a sugar machine. InitMsg reads the tool's place and output materials and its
 * making time, and AddIceCube fills an idle slot and shows the material's picture. The work flag
 * starts or stops a looping making sound, and setting the OK flag stops that loop. A slot is
 * emptied either straight away by ClearState or through GotoTrashCan. GotoTrashCan tweens
 * ThrowRoot to the trash can, then clears the slot, plays the can's animation and raises a
 * discarded event.
 */
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using DG.Tweening;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using EventMgr = Assets.Scripts.Event.EventMgr;

namespace Assets.Scripts.kitchensPanelNew.Sugar
{
	public class KitchensSugarMachineItem : MonoBehaviour
	{
		public KitchensPanelNew PanelNew;
		private string[] mOutputMaterialIDArr;
		private string mOutputMaterialID;
		private bool mWork;
		private bool mIsOK;
		public RawImage MachineImg;
		public int Num;
		private float mCreateTime;
		public Transform ThrowRoot;
		private Vector3 mThrowRootV3;
		public string soundMakeingName;
		public bool isWork => mWork;

		private float PartyMakingTime => PanelNew.KitchensMakingTime;

		private bool ForbidGoBad => PanelNew.ForbidGoBad;

		private string mPlacematerialID;

		public string PlacematerialID => mPlacematerialID;

		/// <summary>
		/// Stores ThrowRoot's resting position so that ClearState can put it back after the
		/// trash-can tween has moved it.
		/// </summary>
		private void Start()
		{
			if(ThrowRoot != null)
			{
				mThrowRootV3 = ThrowRoot.localPosition;
			}
		}

		public void InitMsg(Class_tools tool, int grade)
		{
			// Both material lists are split on ';', so a value such as "a;b" yields two entries.
			mPlaceMaterialID = new(tool.PlaceMaterialID.Split(';'));
			mOutputMaterialIDArr = tool.OutputMaterialID.Split(';');
			mCreateTime = tool.MakingTime;
			var isPosition = tool.IsPosition;
			if(MachineImg != null)
			{
				string path = tool.ResourceName;
				// With no resource name, the image is only enabled and keeps whatever texture it
				// already had.
				if(!string.IsNullOrEmpty(path))
				{
					MachineImg.texture = PanelNew.LoadTextureIcon(path);
				}
				else
				{
					MachineImg.enabled = true;
				}
			}
		}

		private List<string> mPlaceMaterialID = new();

		private string mFontType = string.Empty;

		public void AddIceCube(string placematerialID)
		{
			if(!isWork)
			{
				mPlacematerialID = placematerialID;
				// If the lookup gives null, the picture is left unchanged, but the slot still
				// becomes working and OK below.
				var data = Class_material.Data[placematerialID];
				if(data != null)
				{
					// The picture name is the material's resource name, then '_' and this slot's
					// Num. A resource name R with Num 2 gives "R_2".
					string path = string.Concat(data.ResourceName, "_", Num);
					MachineImg.texture = PanelNew.LoadTextureIcon(path);
					MachineImg.enabled = true;
				}
				SetWorkStatus(true);
				// Because OK is set right after work, the loop that SetWorkStatus just started is
				// stopped again by SetOkStatus.
				SetOkStatus(true);
			}
		}

		/// <summary>
		/// Without a trash-can animation, the slot is cleared at once with no tween.
		/// </summary>
		private void GotoTrashCan()
		{
			if(PanelNew.aniTrashCan != null)
			{
				ThrowRoot.DOMove(PanelNew.aniTrashCan.transform.position, 0.3f).OnComplete(FlyTrashCanComplete);
			}
			else
			{
				ClearState();
			}
		}

		private void FlyTrashCanComplete()
		{
			ClearState();
			PanelNew.aniTrashCan.Play();
			EventMgr.Instance.DispatchEvent<Transform>(new(EnumEventType.Kitchen_Food_Discarded, PanelNew.aniTrashCan.transform));
		}

		/// <summary>
		/// Resets both flags, which also stops the making loop. It then hides the picture, forgets
		/// the placed material and moves ThrowRoot back to the position saved in Start.
		/// </summary>
		public void ClearState()
		{
			SetWorkStatus(false);
			SetOkStatus(false);
			MachineImg.enabled = false;
			mPlacematerialID = string.Empty;
			if(ThrowRoot != null)
			{
				ThrowRoot.localPosition = mThrowRootV3;
			}
		}

		/// <summary>
		/// On success, only the flags are reset and pending coroutines are stopped. The picture and
		/// placed material are left as they are.
		/// </summary>
		private void AddMaterialSuccess(bool isSuccess)
		{
			if(isSuccess)
			{
				StopAllCoroutines();
				SetWorkStatus(false);
				SetOkStatus(false);
				EventMgr.Instance.DispatchEvent<Vector3>(new(EnumEventType.ET_PlayerClickEffect, gameObject.transform.position));
				FModBridge.GetFood();
			}
			else
			{
				FModBridge.GiveWrongFood();
			}
		}

		private void SetWorkStatus(bool result)
		{
			mWork = result;
			if(!string.IsNullOrEmpty(soundMakeingName))
			{
				if(mWork)
				{
					TSingleBehaviour<FmodManager>.Instance.PlayAudioLoop(soundMakeingName);
				}
				else
				{
					TSingleBehaviour<FmodManager>.Instance.StopAudioLoop(soundMakeingName);
				}
			}
		}

		/// <summary>
		/// Only a true value touches the sound, and it stops the loop. A false value just clears
		/// the flag.
		/// </summary>
		private void SetOkStatus(bool result)
		{
			mIsOK = result;
			if(!string.IsNullOrEmpty(soundMakeingName) && mIsOK)
			{
				TSingleBehaviour<FmodManager>.Instance.StopAudioLoop(soundMakeingName);
			}
		}
	}
}
