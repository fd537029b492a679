/*
 * Acts as a clickable ingredient source that feeds a sugar machine. Start reads the tool and
 * material data and shows or hides the object by unlock state. It also sets the icon and, for
 * unlocked tools with IsShowAnimation equal to 1, waits for the panel's ready event. On that
 * event, if the tool's unlock effect has not yet played, it listens for the unlock-effect event
 * and plays its animation and effect once when the event's id matches ToolsType. ClickMaterial
 * asks the machine for room, then either plays the click animation and adds a cube, or plays a
 * full animation and a wrong-food sound.
 */
using System.Collections;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.UI.Component.Effect;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using EventMgr = Assets.Scripts.Event.EventMgr;

namespace Assets.Scripts.kitchensPanelNew.Sugar
{
	public class KitchensSugarSauce : MonoBehaviour
	{
		public KitchensPanelNew Panel;
		public RawImage ImgCube;
		public string MaterialId;
		public string ToolsType;
		private string mOutMaterialId;
		private string mFontType;
		public Animation AniClick;
		public string AniName;
		public Animation AniFullClick;
		public string soundClickName;
		public KitchensSugarMachine SugarMachine;
		public Animation mClickAnim;
		public string newTabAnimName;
		public string newTabEffect;
		private TemplateEffectCachePlay effectPlay;
		private IEnumerator Start()
		{
			effectPlay = GetComponent<TemplateEffectCachePlay>();
			// Everything below runs 0.1 seconds after Start begins. A click before then would pass
			// mOutMaterialId and mFontType while they are still unset.
			yield return new WaitForSeconds(0.1f);
			// Both lookups trim trailing whitespace from ToolsType.
			int grade = Panel.GetToolTypeLv(ToolsType.TrimEnd());
			// getToolsData receives ToolsType as it is, without the TrimEnd used for the level
			// lookup.
			var tools = TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, grade);
			mFontType = Class_material.Data[MaterialId].FrontType;
			if(tools is not null)
			{
				// With no tool data, mOutMaterialId stays null and is passed that way to
				// AddCubeToItem.
				mOutMaterialId = tools.OutputMaterialID;
			}
			// An empty ToolsType leaves the object's active state as it was.
			if(!string.IsNullOrEmpty(ToolsType))
			{
				if(Panel.CheckUnlock(ToolsType.ToString()))
				{
					this.gameObject.SetActive(true);
				}
				else
				{
					this.gameObject.SetActive(false);
				}
			}
			if(ImgCube != null)
			{
				ImgCube.texture = Panel.LoadTextureIcon(Class_material.Data[MaterialId].ResourceName);
			}
			if(Panel.CheckUnlock(ToolsType) && tools != null && tools.IsShowAnimation == 1)
			{
				EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
			}
		}
		private void OnReadyStart(CoreEvent<bool> e)
		{
			// Subscribing only for tools whose effect has not played keeps the unlock animation to
			// a single showing.
			if(!Panel.CheckToolsPlayed(ToolsType))
			{
				EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
			}
			// The ready listener removes itself, so it acts only on the first ready event.
			EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
		}
		void OnDestroy()
		{
			EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
			EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
		}

		public void ClickMaterial()
		{
			if(SugarMachine == null)
			{
				return;
			}
			if(SugarMachine.CanAddSugar())
			{
				if(AniClick != null)
				{
					AniClick.Stop();
					if(AniFullClick != null)
						AniFullClick.gameObject.SetActive(false);
					AniClick.gameObject.SetActive(true);
					// The clip plays only when AniName is set and the Animation actually holds a
					// clip of that name.
					if(AniName != "" && AniClick.GetClip(AniName) != null)
					{
						AniClick.Play(AniName);
						if(PartyMakingTime > 0)
						{
							// The speed stretches the clip over the making time. A 2-second clip
							// with a making time of 4 gets speed 0.5 and so lasts 4 seconds.
							AniClick[AniName].speed = (float)(AniClick[AniName].clip.length / PartyMakingTime);
						}
					}
				}
				SugarMachine.AddCubeToItem(mOutMaterialId, mFontType);
				EventMgr.Instance.DispatchEvent<Vector3>(new(EnumEventType.ET_PlayerClickEffect, gameObject.transform.position));
				if(!string.IsNullOrEmpty(soundClickName))
				{
					FmodManager.Instance.PlayAudio(soundClickName);
				}
				else
				{
					FModBridge.GetFood();
				}
			}
			else
			{
				if(AniFullClick != null)
				{
					AniFullClick.gameObject.SetActive(true);
					AniFullClick.Play();
				}
				FModBridge.GiveWrongFood();
			}
		}

		private float PartyMakingTime => Panel.KitchensMakingTime;

		private bool ForbidGoBad => Panel.ForbidGoBad;

		private void PlayUnlockAnim(CoreEvent<int> e)
		{
			// The event id is compared with ToolsType read as an integer, so ToolsType "12"
			// matches an id of 12. int.Parse throws if ToolsType is not numeric.
			if(e.Data == int.Parse(ToolsType))
			{
				mClickAnim.Stop();
				mClickAnim.Play(newTabAnimName);
				effectPlay.effectName = newTabEffect;
				effectPlay.SetGroupName(FrameWork.Managers.Pool.EnumPoolGroupName.PoolGroup_KitchenPanel, 0f);
				effectPlay.showEffect(true);
				// The listener removes itself only after a match, so events for other tools leave
				// it in place.
				EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
			}
		}
	}
}
