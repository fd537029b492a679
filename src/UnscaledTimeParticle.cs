/*
 * Plays one randomly chosen particle effect that keeps animating when the game is paused. It
 * invokes a callback at the effect's midpoint, then destroys its own GameObject. Init must run
 * first, because it selects the effect.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 使用不受缩放影响的时间系数的粒子系统
/// </summary>
public class UnscaledTimeParticle : MonoBehaviour
{

	public ParticleSystem[] _lstEffect;
	ParticleSystem curEffect;
	Action EndCallBack;
	bool isUpdate;

	/// <summary>
	/// 初始化函数
	/// </summary>
	/// <param name="callBack"> 动画播放到一半时的调用函数</param>
	public void Init(Action callBack)
	{
		EndCallBack = callBack;

		int rdmIndex = UnityEngine.Random.Range(0, _lstEffect.Length);
		for (int i = 0; i < _lstEffect.Length; i++)
		{
			if (i == rdmIndex)
			{
				curEffect = _lstEffect[i];
				curEffect.gameObject.SetActive(true);
			}
			else
			{
				_lstEffect[i].gameObject.SetActive(false);
			}
		}
		isUpdate = true;
		StartCoroutine(DoEffect());
	}

	void Update()
	{
		// Below timeScale 0.1 the effect is stepped manually by unscaled time, so it still
		// animates.
		if(isUpdate && Time.timeScale < 0.1f)
		{
			curEffect.Simulate(Time.unscaledDeltaTime, true, false);
			curEffect.Play();
		}
	}

	/// <summary>
	/// 动画播放过程中的主要函数
	/// </summary>
	IEnumerator DoEffect()
	{
		// With a startLifetime of 2, the callback fires after 1 real second. The object is
		// destroyed about one second and one frame later.
		yield return new WaitForSecondsRealtime(curEffect.startLifetime / 2);

		EndCallBack?.Invoke();

		yield return new WaitForSecondsRealtime(curEffect.startLifetime / 2);
		yield return 1;

		//销毁该节点
		GameObject.Destroy(this.gameObject);

	}
}
