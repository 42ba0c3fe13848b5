/*
 * Controls one pooled fish on the play field. Awake caches its animators, renderers and root
 * colliders. SetInfo resets that cache and the state flags each time the pool reuses the object.
 * Each frame, Update checks the on-screen bounds, which can hand the fish back to
 * FishMgr.DespawnSingleFish, runs the optional portal check, and clears the hit tint that
 * TakeDamage applies. Die and DieBySameBomb turn off the colliders and start coroutines that play
 * the death effect and then despawn. OnDisable stops any stored coroutine handles. fishMovement
 * must be set before the first Update, because CheckOutScreen and OpenMirrorCheck use it without a
 * null check.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using System;
using PathologicalGames;

namespace NorvaBex.GameClient.Fish
{

    /// <summary>
    /// Pooled object, so every field that Die, TakeDamage or OpenMirrorCheck changes has to be
    /// restored in SetInfo or SetSuoDing when the fish is reused.
    /// </summary>
    public class FishBehaviour : MonoBehaviour
    {
        [HideInInspector]
        public string fishName;
        [HideInInspector]
        public int fishType;//对应鱼配置ID
        [HideInInspector]
        public int contactFishType;//需要被哪条鱼触发爆炸
        [HideInInspector]
        public int fishIndex;
        [HideInInspector]
        public int fishOrder;
        [HideInInspector]
        public int rate;
        [HideInInspector]
        public Vector2 limit;

        /// <summary>
        /// Read every frame by CheckOutScreen, so it must be assigned in the inspector or through
        /// SetFishMovement before the fish becomes active.
        /// </summary>
        public FishMovement fishMovement;
        /// <summary>
        /// Filled once in Awake from all children. The FishingKingLightning types index anis[0], so
        /// their prefabs need at least one Animator.
        /// </summary>
        Animator[] anis;
        [HideInInspector]
        public GameObject suodingObj;

        [HideInInspector]
        public SpriteRenderer[] spriteRenderers;
        [HideInInspector]
        public Renderer[] partiUp_spriteRenderers;
        [HideInInspector]
        public BoxCollider2D[] boxCollider2ds;
        [HideInInspector]
        public CapsuleCollider2D[] capsuleCollider2ds;
        [HideInInspector]
        public CircleCollider2D[] circleCollider2ds;

        /// <summary>
        /// Replaced by fishInfo.belongType in SetInfo. It picks the hit and catch sounds, and
        /// values 7, 8 and 9 choose the fast-animation death.
        /// </summary>
        [HideInInspector]
        public int belongType = 1;
        [HideInInspector]
        public bool isOutScreen;
        [HideInInspector]
        public bool isDying;
        [HideInInspector]
        public bool isDead;
        /// <summary>
        /// Becomes true the first time the fish is inside the visible box. Despawning on path end
        /// or out of bounds waits for it, so a fish that spawns off screen is not removed at once.
        /// </summary>
        [HideInInspector]
        public bool hasShowed;
        /// <summary>
        /// Set together with last by TakeDamage. Update clears the tint once more than 230 ms have
        /// passed since the latest hit.
        /// </summary>
        [HideInInspector]
        public bool damageStart;
        [HideInInspector]
        public Vector3 initialScale;

        [HideInInspector]
        public DateTime last = DateTime.Now;

        public int PathId;
        [HideInInspector]
        public FishInfo fishInfo;

        /// <summary>
        /// Only DieBySameBomb and DiebBySameBombIE store these handles, which OnDisable then stops.
        /// </summary>
        Coroutine playFishDieAniIE;//播放死亡动画协程
        Coroutine setDeadIE;
        Coroutine diebBySameBombIE;

        /// <summary>
        /// Margin from fishInfo, added to both screen bounds in CheckOutScreen.
        /// </summary>
        [HideInInspector]
        public float outScreenOffset;

        /// <summary>
        /// checkInFlag turns checkComein on through showTransporter. isOpen limits the portal to
        /// one spawn per showTransporter call.
        /// </summary>
        bool checkInFlag;
        bool isOpen;
        // Use this for initialization
        public virtual void Awake()
        {

            anis = this.GetComponentsInChildren<Animator>();
            spriteRenderers = this.GetComponentsInChildren<SpriteRenderer>();
            boxCollider2ds = this.GetComponents<BoxCollider2D>();
            capsuleCollider2ds = this.GetComponents<CapsuleCollider2D>();
            circleCollider2ds = this.GetComponents<CircleCollider2D>();
            // Scale captured before any runtime change. OnSummon tweens back to this value.
            initialScale = new Vector3(this.transform.localScale.x, this.transform.localScale.y, this.transform.localScale.z);

            // ParticleUp is optional. Without it the array stays null, and SetInfo checks for
            // that.
            if (transform.Find ("ParticleUp")) {
                partiUp_spriteRenderers = transform.Find ("ParticleUp").GetComponentsInChildren<Renderer>();
            }           

        }

        void Update()
        {

            this.CheckOutScreen();
            if (this.checkInFlag) { this.checkComein(); }

            if(this.damageStart)
            {
                // Each hit moves last forward. For example, a hit at time t followed by no further
                // hits resets the colour on the first frame after t+230 ms.
                if((DateTime.Now - last).TotalMilliseconds > 230)
                {
                    ResetFishColor();
                }
            }
        }

        public void SetFishMovement(FishMovement _fishMovement)
        {
            this.fishMovement = _fishMovement;
            // The listed types get the seat- and direction-based mirroring. The range test is
            // inclusive, and because && binds tighter than ||, it is one alternative among the
            // equality checks.
            if (fishType == (int)FishType.SmallHuaFeiFish || fishType == (int)FishType.MidHuaFeiFish || fishType == (int)FishType.BigHuaFeiFish
                || fishType == (int)FishType.LaserCircleFish || fishType == (int)FishType.SmallHuaFeiFish1 || fishType == (int)FishType.MidHuaFeiFish1
                || fishType == (int)FishType.赤炎火龙 || fishType == (int)FishType.银龙 || fishType == (int)FishType.银龙加强版 || fishType == (int)FishType.至尊沉船舰长
                || fishType == (int)FishType.狂暴火龙 || fishType == (int)FishType.金龙 || fishType == (int)FishType.金龙加强版 || fishType == (int)FishType.金龙最强版
                || fishType == (int)FishType.章鱼 || fishType == (int)FishType.水母 || fishType == (int)FishType.幸运轮盘蟹 || fishType == (int)FishType.海盗船长
                || fishType == (int)FishType.神秘宝藏 || fishType == (int)FishType.章鱼博士 || fishType == (int)FishType.人鱼女皇 || fishType == (int)FishType.玄武
                || fishType == (int)FishType.牛魔王 || fishType == (int)FishType.Crab || fishType == (int)FishType.火狐
                || fishType == (int)FishType.雷狐 || fishType == (int)FishType.雪狐 || fishType == (int)FishType.白虎
                || fishType == (int)FishType.海马将军 || fishType == (int)FishType.宝藏轮盘 || fishType == (int)FishType.沉船舰长
                || fishType == (int)FishType.美人鱼 || fishType == (int)FishType.三太子 || fishType == (int)FishType.FishingKingLightning1
                || fishType == (int)FishType.幸运贝壳 || fishType == (int)FishType.FishingKingLightning2 || fishType == (int)FishType.至尊海马将军
                || fishType >= (int)FishType.海神章鱼博士 && fishType <= (int)FishType.海神金龙 || fishType == (int)FishType.至尊人鱼女皇
                || fishType == (int)FishType.至尊玄武 || fishType == (int)FishType.至尊牛魔王)
            {
                OpenMirrorCheck();
            }
        }

        void OnDisable ()
		{
			if (playFishDieAniIE != null) {
				StopCoroutine (playFishDieAniIE);
				playFishDieAniIE = null;
			}
			if (setDeadIE != null) {
				StopCoroutine (setDeadIE);
				setDeadIE = null;
			}
            if (diebBySameBombIE != null)
            {
                StopCoroutine(diebBySameBombIE);
                diebBySameBombIE = null;
            }
        }

        void OnEnable ()
		{

		}

        public virtual void CheckOutScreen()
        {
            // Visible box: |x| below curLimitX+offset and |y| below limitY*adaptionScaleY+offset.
            if (Mathf.Abs(this.transform.localPosition.x) < ResolutionMgr.Get().curLimitX + outScreenOffset && Mathf.Abs(this.transform.localPosition.y) < ResolutionMgr.Get().limitY * ResolutionMgr.Get().adaptionScaleY + outScreenOffset)
            {
                this.isOutScreen = false;
                if(!this.hasShowed) { this.hasShowed = true; }
            }
            else
            {
                
                this.isOutScreen = true;
            }
            // Reaching the end of the path despawns the fish only after it has been seen. The
            // return stops the bounds check below from despawning it twice.
            if (fishMovement.isMoveEnd && this.hasShowed)
            {
                FishMgr.Get().DespawnSingleFish(this);
                return;
            }
            // The despawn box is wider than the visible box. x gets 2 extra units, and y uses the
            // fish's own limit.y. With curLimitX 10 and offset 1, the fish is visible while |x|<11
            // and despawns only once |x|>13.
            if (Mathf.Abs(this.transform.localPosition.x) > ResolutionMgr.Get().curLimitX + 2 + outScreenOffset || Mathf.Abs(this.transform.localPosition.y) > this.limit.y * ResolutionMgr.Get ().adaptionScaleY + outScreenOffset)
            {
                if(this.hasShowed)
                {
                    // In a MonRoom desk, types from 安康鱼 through 沉船舰长 inclusive are kept when they
                    // leave the bounds. They still go at path end.
                    if (NetObjMgr.Instance.GetDesk() != null && NetObjMgr.Instance.GetDesk().GetInt("Type") == (int)RoomType.MonRoom && this.fishType >= (int)FishType.安康鱼 && this.fishType <= (int)FishType.沉船舰长)
                    {
                        //do nothing
                    }
                    else
                    {
                        FishMgr.Get().DespawnSingleFish(this);
                    }
                }
            }
        }

        void checkComein()
        {
            Vector2 res = Vector2.zero;
            // Each axis becomes -1, 0 or 1 against the fish's own limit box. The left side counts
            // only when y is also inside.
            if(this.transform.localPosition.x < -this.limit.x && Mathf.Abs(this.transform.localPosition.y) < this.limit.y * ResolutionMgr.Get().adaptionScaleY)       //出了屏幕外
            {
                res.x = -1;
            }
            else if(this.transform.localPosition.x > this.limit.x)
            {
                res.x = 1;
            }
            else
            {
                res.x = 0;
            }

            if (this.transform.localPosition.y < -this.limit.y * ResolutionMgr.Get().adaptionScaleY)
            {
                res.y = -1;
            }
            else if(this.transform.localPosition.y > this.limit.y * ResolutionMgr.Get().adaptionScaleY)
            {
                res.y = 1;
            }
            else
            {
                res.y = 0;
            }

            // Zero on both axes means the fish is inside its limit box. isOpen makes this fire
            // only once until showTransporter resets it.
            if(res == Vector2.zero && !this.isOpen)
            {
                this.isOpen = true;

                GlobalCSharpCallLua.Get().DragonCome(fishType);

                //传送门生成
                SpawnPool gatePool = PoolManager.Pools["Transporter"];

                Transform prefab = gatePool.prefabs["Transporter"];
                Transform instance = gatePool.Spawn(prefab,transform.parent);

                // The portal goes on the screen edge on the fish's side, with y clamped into the
                // visible range. A fish at x=-3 gets xx=-curLimitX.
                float xx = transform.localPosition.x > 0 ? ResolutionMgr.Get().curLimitX : -ResolutionMgr.Get().curLimitX;
                float yy = Mathf.Clamp(transform.localPosition.y, -ResolutionMgr.Get().limitY * ResolutionMgr.Get().adaptionScaleY, ResolutionMgr.Get().limitY * ResolutionMgr.Get().adaptionScaleY);
                instance.localPosition = new Vector3(xx, yy, transform.localPosition.z);

                // A DOTween delayed call returns the portal to its pool after 10 seconds, whatever
                // happens to the fish.
                DOVirtual.DelayedCall(10, () =>
                {
                    gatePool.Despawn(instance);
                });
            }
        }

        //检查进入的问题
        public void showTransporter(bool flag)
        {
            // Resetting isOpen lets the next entry into the limit box spawn a new portal.
            this.checkInFlag = flag;
            this.isOpen = false;
        }

        /// <summary>
        /// 达到一定条件，镜像翻转
        /// </summary>
        public void OpenMirrorCheck()
        {
            int seatID = NetObjMgr.Instance.GetMainRole().GetShort("SeatID");
            // y scale becomes negative when exactly one of these holds: the fish comes from the
            // left, or SeatID is 2 or more. For example, from left with seat 3 gives (-1)(-1), so
            // the scale is positive.
            transform.localScale = new Vector3(transform.localScale.x, Mathf.Abs(transform.localScale.y) * (fishMovement.isFromLeft ? -1 : 1) * (seatID + 1 > 2 ? -1 : 1), transform.localScale.z);

            if (fishType == (int)FishType.BigHuaFeiFish || fishType == (int)FishType.MidHuaFeiFish1 || fishType == (int)FishType.SmallHuaFeiFish1 || fishType == (int)FishType.MidHuaFeiFish ||
                fishType == (int)FishType.SmallHuaFeiFish || fishType == (int)FishType.LaserCircleFish)
            {
                // The bubble sprite's x sign follows the fish's y flip at a fixed 0.3 scale. Find
                // returns null when the child path is absent, so these prefabs need
                // VFX_HuaFei_QiPao/NewSprite.
                transform.Find("VFX_HuaFei_QiPao/NewSprite").localScale = new Vector3((transform.localScale.y < 0 ? -1 : 1) * 0.3f, 0.3f, 0.3f);
            }
        }

        /// <summary>
        /// Must run on every spawn from the pool. The fields below read this.fishInfo, so the
        /// assignment of _fishInfo has to come first.
        /// </summary>
        public virtual void SetInfo(int fishType, int fishIndex, FishInfo _fishInfo, int pathId = -1)
        {
            if (suodingObj != null)
            {
                suodingObj.SetActive(false);
            }

            this.isOutScreen = false;
            this.isDying = false;
            this.isDead = false;
            this.hasShowed = false;
            this.fishInfo = _fishInfo;

            // Its death tween shrinks the transform to zero, so the scale is restored before
            // reuse.
            if (fishType == (int)FishType.FishingKingLightning2)
            {
                transform.localScale = new Vector3(1, 1, 1);
            }

            this.fishType = fishType;
            this.fishIndex = fishIndex;
            this.belongType = fishInfo.belongType;
            this.contactFishType = (int)fishInfo.contactFishType;
            this.rate = fishInfo.rate;
            this.limit = fishInfo.limit;
            fishName = fishInfo.name;
            this.outScreenOffset = fishInfo.outScreenOffset;
            // fishOrder drives all the sortingOrder values below and the lock marker in
            // SetSuoDing, so SetSuoDing has to come after this line.
            this.fishOrder = FishMgr.Get().GetFishOrder((FishType)fishType);
            if (this.fishType == (int)FishType.FishingKingLightning1)
            {
                anis[0].Play("tongbaoguiyou");
            }else if (this.fishType == (int)FishType.FishingKingLightning2)
            {
                anis[0].Play("xukongzhiyan");
            }
            else
            {
                // PlayFishDieAni may have set animator speed to 3. Other types are returned to
                // normal speed here.
                for (int i = 0; i < anis.Length; i++)
                {
                    anis[i].speed = 1;
                }
            }

            for (int i = 0; i < this.spriteRenderers.Length; i++)
            {
                // Renderers whose name contains "circle" draw one layer behind the body, and those
                // containing "fish" are reset to white to clear any leftover hit tint.
                if (this.spriteRenderers[i].name.Contains("circle"))
                {
                    this.spriteRenderers[i].sortingOrder = fishOrder - 1;
                }
                else
                {
                    this.spriteRenderers[i].sortingOrder = fishOrder;
                }
                if (this.spriteRenderers[i].name.Contains("fish"))
                {
                    this.spriteRenderers[i].color = Color.white;
                }
            }
            if(partiUp_spriteRenderers != null && partiUp_spriteRenderers.Length > 0)
            {
                for (int i = 0; i < this.partiUp_spriteRenderers.Length; i++)
                {
                    // Particles draw behind the fish body.
                    this.partiUp_spriteRenderers[i].sortingOrder = fishOrder - 1;
                }
            }
            

            // Undoes SetCollide(false) from a previous death.
            SetCollide(true);
            SetSuoDing();
            this.PathId = pathId;

            
        }

        /// <summary>
        /// Marks the fish as dying and removes its colliders so it can't be hit again. It then
        /// either despawns at once or leaves despawning to SetDead.
        /// </summary>
        public virtual void Die()
        {
            this.isDying = true;
            SetCollide(false);
            fishMovement.SetSpeed ();
            fishMovement.rotate.ObjectToManipulate = null;
			// The fish-specific die clip plays when set. Otherwise a generic catch sound is chosen
			// by belongType.
			if (!string.IsNullOrEmpty (this.fishInfo.dieAudio)) {
				GlobalCSharpCallLua.Get().PlayLongFishAudio(this.fishInfo.dieAudio,2);
			} else {
				GlobalCSharpCallLua.Get().PlayCatchFishAudio(this.belongType);
			}
            // Crab skips the death animation and despawns in the same call.
            if (fishType == (int)FishType.Crab)
            {
                this.isDying = false;
                this.isDead = true;
                FishMgr.Get().DespawnSingleFish(this);
            }
            else
            {
                StartCoroutine(PlayFishDieAni());
                StartCoroutine(SetDead());
            }
        }

        /// <summary>
        /// Same shutdown as Die but with no sound, and the animation and despawn begin 1.5 s later.
        /// </summary>
        public void DieBySameBomb()
        {
            this.isDying = true;
            SetCollide(false);
            fishMovement.SetSpeed();
            fishMovement.rotate.ObjectToManipulate = null;

            diebBySameBombIE = StartCoroutine(DiebBySameBombIE());
        }

        IEnumerator DiebBySameBombIE()
        {
            yield return  new WaitForSeconds(1.5f);

            playFishDieAniIE = StartCoroutine(PlayFishDieAni());
            setDeadIE = StartCoroutine(SetDead());
        }

        public IEnumerator PlayFishDieAni()
        {
            // The two lightning types play their own clip and wait for it before the shared branch
            // below runs.
            if (fishType == (int)FishType.FishingKingLightning1)
            {
                anis[0].Play("tongbaoguizhuan");
                GlobalCSharpCallLua.Get().PlayAudio("tongbao02");
                yield return new WaitForSeconds(1.1f);
            }
            else if (fishType == (int)FishType.FishingKingLightning2)
            {
                anis[0].Play("xukongdie");
                yield return new WaitForSeconds(0.8f);
            }

            // Branches are tested in order. Low-value fish with rate ≤35, or belongType 7, 8 or 9,
            // just speed their animators to 3×, so a low-rate FishingKingLightning2 never shrinks.
            if (this.rate <= 35 || this.belongType == 7 || this.belongType == 9 || this.belongType == 8)
            {
                for (int i = 0; i < anis.Length; i++)
                {
                    anis[i].speed = 3;
                }
            }
            else if (fishType == (int)FishType.FishingKingLightning2)
            {
                this.transform.DOScale(new Vector3(0, 0, 0), 1);
            }
            else
            {
                // Spins 30° every 0.02 s, about 1500°/s, until despawning deactivates the object.
                // With SetDead's 0.6 s that is roughly 30 steps.
                while (this.gameObject.activeInHierarchy)
                {
                    yield return new WaitForSeconds(0.02f);
                    Vector3 angle = this.transform.localEulerAngles;
                    angle.z += 30;
                    this.transform.DOLocalRotate(angle, 0.02f, RotateMode.FastBeyond360);
                }
            }
        }

        public IEnumerator SetDead()
        {
            // The lightning types wait longer, to cover the clips PlayFishDieAni plays first.
            float delayTime = 0.6f;
            if(fishType == (int)FishType.FishingKingLightning1)
            {
                delayTime = 1.9f;
            }else if (fishType == (int)FishType.FishingKingLightning2)
            {
                delayTime = 1.4f;
            }
            yield return new WaitForSeconds(delayTime);
            // The flags flip just before the fish goes back to FishMgr.
            this.isDying = false;
            this.isDead = true;
            FishMgr.Get().DespawnSingleFish(this);
        }

        public virtual void TakeDamage(bool isMine)
        {
            // The tint timer restarts on any hit, but the red tint and sound apply only when
            // isMine is true.
            damageStart = true;
            this.last = DateTime.Now;
            for (int i = 0; i < this.spriteRenderers.Length; i++)
            {
                if(this.spriteRenderers[i].name.Contains("fish") && isMine)
                {
                    // Hit tint (206, 89, 89)/255, applied only to renderers whose name contains
                    // "fish".
                    this.spriteRenderers[i].color = new Color(206 / 255.0f, 89 / 255.0f, 89 / 255.0f);
                }
            }
            if (isMine)
            {
                if (!string.IsNullOrEmpty(this.fishInfo.attackAudio))
                {
                    GlobalCSharpCallLua.Get().PlayLongFishAudio(this.fishInfo.attackAudio, 1);
                }
                else
                {
                    GlobalCSharpCallLua.Get().PlayHitFishAudio(this.belongType);
                }
            }
        }

        public virtual void ResetFishColor()
        {
            for (int i = 0; i < this.spriteRenderers.Length; i++)
            {
                if (this.spriteRenderers[i].name.Contains("fish"))
                {
                    // A 0.001 s DOColor tween that acts as a near-instant return to white.
                    this.spriteRenderers[i].DOColor(new Color(1, 1, 1), 0.001f);
                }
            }
            damageStart = false;
        }

        /// <summary>
        /// Only colliders on the root object are affected, since Awake used GetComponents rather
        /// than GetComponentsInChildren.
        /// </summary>
        public void SetCollide(bool show)
        {
            for (int i = 0; i < this.boxCollider2ds.Length; i++)
                this.boxCollider2ds[i].enabled = show;

            for (int i = 0; i < this.capsuleCollider2ds.Length; i++)
                this.capsuleCollider2ds[i].enabled = show;

            for (int i = 0; i < this.circleCollider2ds.Length; i++)
                this.circleCollider2ds[i].enabled = show;
        }

        public void OnDOPathComplete ()
        {
		}

        //冰冻震动
        public void SetFrozen(bool bFrozen)
        {
            if (bFrozen)
			{
                //不用震动效果
			}
            else{

            }
        }

        /// <summary>
        /// 是否被人锁定过了 有锁定处理
        /// </summary>
        public virtual void SetSuoDing()
        {
            // Without a main role the marker is left as it is. SetInfo has already deactivated any
            // existing one.
            if (NetObjMgr.Instance.GetMainRole() == null)
                return;

            if (suodingObj == null)
            {
                // Created on first use and then kept under this fish, so later pool cycles reuse
                // it.
                suodingObj = UnityEngine.Object.Instantiate(Context.Game.Loader.LoadAsset<GameObject>("Assets/Art/Effect/Particles/VFX_DaoJu_SuoDing.prefab"));
            }
            suodingObj.transform.localScale = Vector3.one;
            suodingObj.transform.SetParent(transform,false);
            suodingObj.transform.localPosition = Vector3.zero;
            // Draws one layer above the fish body.
            suodingObj.transform.GetComponent<Renderer> ().sortingOrder = fishOrder + 1;

            long lockEnd = NetObjMgr.Instance.GetMainRole().GetLong("LockEnd");
            // Shown only while the player's LockEnd is above zero, GunMgr has no locked fish, and
            // the fish's rate is at least 60.
            if (lockEnd > 0 && GunMgr.Get().lockFish == null && rate >= 60)
            {
                suodingObj.SetActive(true);
            }
            else
            {
                suodingObj.SetActive(false);
            }
        }

        public void OnSummon()
        {
            // SetSpeed(true) and the SetSpeed(false) in OnSummonAppear bracket the 3 s grow-in
            // from 0.2 scale back to initialScale.
            fishMovement.SetSpeed(true);
            transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
            transform.DOScale(initialScale, 3);

            // Invoke calls the method by name, so renaming OnSummonAppear silently breaks this
            // call.
            this.Invoke("OnSummonAppear", 3);

            // 计算当前的角度
            BansheeGz.BGSpline.Curve.BGCurve curve = fishMovement.curve;
            // Faces the first curve segment in world space. A segment from (0,0) to (1,1) gives
            // Atan2(1,1)=45° about the z axis.
            if (curve != null && curve.PointsCount >= 2)
            {
                Vector3 begin = curve.Points[0].PositionWorld;
                Vector3 end = curve.Points[1].PositionWorld;

                Vector2 dir = (end - begin);
                float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;

                transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
            }
        }

        private void OnSummonAppear()
        {
            fishMovement.SetSpeed(false);
        }
    }
}
