/*
 * Drives a fish made of DragonBones armatures, mesh renderers and an optional skinned mesh, from
 * setup to despawn. Awake caches the components once, SetInfo resets state and sets sorting orders
 * for each spawn, and CheckOutScreen decides when the fish leaves play. The fish named "雷龙" runs
 * on a timer and an Animator state rather than screen bounds. Its lock marker, suodingObj, is made
 * once in SetSuoDing and later moved between the joints that SetInfo finds. TakeDamage tints the
 * meshes and ResetFishColor restores them, while Die stops movement and plays "die" once.
 */
using UnityEngine;
using DragonBones;
using DG.Tweening;
namespace NorvaBex.GameClient.Fish
{
    public class FishDragonBehaviour : FishBehaviour
    {
        DragonBones.UnityArmatureComponent[] armatureComponets;
        MeshRenderer[] meshRenders;
        SkinnedMeshRenderer skinnedMesh;
        
        Animator ani;
        AnimatorStateInfo info;

        /// <summary>
        /// Seconds collected from Time.deltaTime while the "雷龙" branch of CheckOutScreen runs;
        /// SetInfo and CheckAniIsEnd set it back to zero.
        /// </summary>
        float existenceTime;

        /// <summary>
        /// Joints along the LLYY rig, looked up in SetInfo only when fishType is LLYY, and listed
        /// in the order LeilongSuoDingParent tries them.
        /// </summary>
        GameObject join1;
        GameObject join4;
        GameObject join7;
        GameObject join11;
        GameObject join17;

        public override void Awake()
        {
            base.Awake();
            // Renderers are gathered from children, colliders only from this object, so SetCollide
            // affects only colliders on the root.
            meshRenders = GetComponentsInChildren<MeshRenderer>();
            armatureComponets = GetComponentsInChildren<UnityArmatureComponent>();
            spriteRenderers = GetComponentsInChildren<SpriteRenderer>();
            boxCollider2ds = GetComponents<BoxCollider2D>();
            capsuleCollider2ds = GetComponents<CapsuleCollider2D>();
            circleCollider2ds = GetComponents<CircleCollider2D>();
            ani = GetComponent<Animator>();
            skinnedMesh = GetComponentInChildren<SkinnedMeshRenderer>();


        }
        public override void CheckOutScreen()
        {
            // The "雷龙" fish skips the bounds test and leaves on a timer; it relies on the joints
            // that SetInfo finds for LLYY.
            if (fishName == "雷龙")
            {
                if (suodingObj != null)
                {
                    // Moves the marker to the first joint that LeilongSuoDingParent finds on
                    // screen, zeroes its rotation and sets z three units lower so it draws in
                    // front.
                    suodingObj.transform.SetParent(LeilongSuoDingParent().transform,false);
                    suodingObj.transform.rotation = Quaternion.Euler(0, 0, 0);
                    suodingObj.transform.position = new Vector3(LeilongSuoDingParent().transform.position.x, LeilongSuoDingParent().transform.position.y, LeilongSuoDingParent().transform.position.z - 3);
                }

                existenceTime += Time.deltaTime;
                // For example, at 112 seconds "isEnd" is set and CheckAniIsEnd may despawn the
                // fish once "chu" finishes; if it has not by 125 seconds, isOutScreen is set true.
                if (existenceTime >= 110 && ani != null)
                {
                    ani.SetBool("isEnd", true);
                    CheckAniIsEnd();
                    if (existenceTime >= 125)
                    {
                        isOutScreen = true;
                    }
                }

            }
            else
            {

                // The on-screen box uses curLimitX for x and limitY scaled by adaptionScaleY for
                // y; a fish only counts as shown after it has been inside once.
                if (Mathf.Abs(transform.localPosition.x) < ResolutionMgr.Get().curLimitX)
                {
                    if (Mathf.Abs(transform.localPosition.y) < ResolutionMgr.Get().limitY * ResolutionMgr.Get().adaptionScaleY)
                    {
                        isOutScreen = false;
                        if (hasShowed == false)
                        {
                            hasShowed = true;
                        }
                    }
                    else
                    {
                        isOutScreen = true;
                    }
                }
                else
                {
                    isOutScreen = true;
                }

                // hasShowed keeps a fish that starts off screen from being despawned before it
                // ever enters.
                if (fishMovement.isMoveEnd == true && hasShowed == true)
                {
                    FishMgr.Get().DespawnSingleFish(this);
                }
                else if (Mathf.Abs(transform.localPosition.x) > ResolutionMgr.Get().curLimitX + 2
                || Mathf.Abs(transform.localPosition.y) > limit.y * ResolutionMgr.Get().adaptionScaleY)
                {
                    if (hasShowed == true)
                    {
                        FishMgr.Get().DespawnSingleFish(this);
                    }
                }
            }
           

        }
        public void CheckAniIsEnd()
        {
            // Reads layer 0; despawn happens only after the "chu" state has played through at
            // least once (normalizedTime 1 or more).
            info = ani.GetCurrentAnimatorStateInfo(0);
            if (info.IsName("chu") == true && info.normalizedTime >= 1.0f)
            {
                isOutScreen = false;
                existenceTime = 0;
                FishMgr.Get().DespawnSingleFish(this);
            }
        }


        public override void SetInfo(int fishType, int fishIndex, FishInfo _fishInfo, int pathId = -1)
        {
            // Every per-spawn flag and the timer are reset first, so nothing from an earlier
            // SetInfo carries over.
            isDying = false;
            isDead = false;
            hasShowed = false;
            isOutScreen = false;
            existenceTime = 0;
            fishInfo = _fishInfo;
            this.fishType = fishType;
            this.fishIndex = fishIndex;
            belongType = fishInfo.belongType;
            contactFishType = (int)fishInfo.contactFishType;
            rate = fishInfo.rate;
            limit = fishInfo.limit;
            fishName = fishInfo.name;
            fishOrder = FishMgr.Get().GetFishOrder((FishType)fishType);
            // Each armature takes the fish's sorting order and starts "daiji" with times -1.
            for (int i = 0; i < armatureComponets.Length; ++i)
            {
                armatureComponets[i].sortingOrder = fishOrder;
                PlayAni(armatureComponets[i].animation, "daiji", -1);
            }
            for (int i = 0; i < spriteRenderers.Length; ++i)
            {
                // Sprites whose name contains "circle" sit one order behind the body, so they draw
                // underneath it.
                if (spriteRenderers[i].name.Contains("circle") == true)
                {
                    spriteRenderers[i].sortingOrder = fishOrder - 1;
                }
                else
                {
                    spriteRenderers[i].sortingOrder = fishOrder;
                }
            }
            for (int i = 0; i < meshRenders.Length; ++i)
            {
                // Setting the color through .material works on this renderer's own material
                // instance, and it undoes any hit tint left from TakeDamage.
                meshRenders[i].material.color = Color.white;
            }
            if (skinnedMesh != null)
                skinnedMesh.material.color = Color.white;
            if (this.fishType == (int)FishType.LLYY)
            {
                join1 = transform.Find("SLCX_Long_joint1").gameObject;
                join4 = transform.Find("SLCX_Long_joint1/joint2/joint3/joint4").gameObject;
                join7 = transform.Find("SLCX_Long_joint1/joint2/joint3/joint4/joint5/joint6/joint7").gameObject;
                join11 = transform.Find("SLCX_Long_joint1/joint2/joint3/joint4/joint5/joint6/joint7/joint8/joint9/joint10/joint11").gameObject;
                join17= transform.Find("SLCX_Long_joint1/joint2/joint3/joint4/joint5/joint6/joint7/joint8/joint9/joint10/joint11/joint12/joint13/joint14/joint15/joint16/joint17").gameObject;
            }

            // SetSuoDing runs after the LLYY joints are assigned, because for that type it parents
            // the marker to join1.
            SetCollide(true);
            SetSuoDing();

            // The GOLD_BOSS bubble is shown only in MGRoom, and it comes before the MonRoom
            // return, so that room type does not affect it.
            if (belongType == (int)BelongType.GOLD_BOSS)
            {
                if (NetObjMgr.Instance.GetDesk().GetInt("Type") == (int)RoomType.MGRoom)
                {
                    QiPaoMgr.Get().SpawnQiPao(this, "打中我就可以使用炮台技能哦！", fishOrder);
                }    
            }

             // In MonRoom the method ends here and none of the types listed below get a bubble.
             if (NetObjMgr.Instance.GetDesk().GetInt("Type") == (int)RoomType.MonRoom)
             {
                return;
             }


            if (this.fishType == (int)FishType.HJ_YXLH
            || this.fishType == (int)FishType.HJ_YXJL
            || this.fishType == (int)FishType.HJ_YXJLOne
            || this.fishType == (int)FishType.HJ_YXJLTwo
            || this.fishType == (int)FishType.HJ_SJSLH
            || this.fishType == (int)FishType.HJ_SXHJL
            || this.fishType == (int)FishType.TLLB
            || this.fishType == (int)FishType.TPB
            || this.fishType == (int)FishType.BWSX)
            {
                // HJ_YXLH gets one message, and each other listed type gets the second.
                string qiPaoMessage = this.fishType == (int)FishType.HJ_YXLH ? "打中我就会获得奖券哦！" : "打中我就有机会获得奖券哦！";
                QiPaoMgr.Get().SpawnQiPao(this, qiPaoMessage, fishOrder);
            }

        }
        void PlayAni(DragonBones.Animation ani, string name, int times = -1)
        {
            // The times value goes straight to DragonBones: SetInfo passes -1 and Die passes 1.
            ani.Play(name, times);
        }
        public override void Die()
        {
            // Colliders are turned off and movement is frozen first, so the dying fish can no
            // longer be hit or move. Clearing the rotate target stops it turning.
            isDying = true;
            SetCollide(false);
            if (fishMovement != null)
            {
                fishMovement.SetSpeed(0f);
                fishMovement.rotate.ObjectToManipulate = null;
            }
            for (int i = 0; i < armatureComponets.Length; ++i)
            {
                PlayAni(armatureComponets[i].animation, "die", 1);
            }

            StartCoroutine(SetDead());
        }
        public override void TakeDamage(bool isMine)
        {
            // damageStart and last mark when the tint began; ResetFishColor clears damageStart.
            damageStart = true;
            last = System.DateTime.Now;
            for (int i = 0; i < meshRenders.Length; ++i)
            {
                // A fixed tint of about (0.81, 0.35, 0.35) marks the hit.
                meshRenders[i].material.color = new Color(206 / 255f, 89 / 255f, 89 / 255f);
            }
            if (skinnedMesh != null)
                skinnedMesh.material.color = new Color(206 / 255f, 89 / 255f, 89 / 255f);
            // The hit sound plays only for the local player's shots, and the catch sound plays for
            // every hit.
            if (isMine == true)
            {
                GlobalCSharpCallLua.Get().PlayHitFishAudio(belongType);
            }
            GlobalCSharpCallLua.Get().PlayCatchFishAudio(belongType);

        }
        public override void ResetFishColor()
        {
            for (int i = 0; i < meshRenders.Length; ++i)
            {
                // A 0.001 second DOTween fade sets the color back to white almost at once, through
                // the tweening system rather than by direct assignment.
                meshRenders[i].material.DOColor(Color.white, 0.001f);
            }
            if (skinnedMesh != null)
                skinnedMesh.material.DOColor(Color.white, 0.001f);
            damageStart = false;
        }

        public override void SetSuoDing()
        {
          // Without a main role, the marker is not created and not updated.
          if (NetObjMgr.Instance.GetMainRole() == null)
           {
             return;
           }

            if (suodingObj == null)
            {
                // The marker is created once per behaviour and reused on later calls.
                suodingObj = Object.Instantiate(Context.Game.Loader.LoadAsset<GameObject>("Assets/Art/Effect/Particles/VFX_DaoJu_SuoDing.prefab", false));
            }

            // Scale and position are reset before reparenting with worldPositionStays false, so
            // the marker keeps these local values under its new parent.
            suodingObj.transform.localScale = Vector3.one;
            suodingObj.transform.localPosition = Vector3.zero;

            if (fishType == (int)FishType.LLYY)
            {
                suodingObj.transform.SetParent(join1.transform,false);
                suodingObj.transform.rotation = Quaternion.Euler(0, 0, 0);
            }
            else
            {
                suodingObj.transform.SetParent(transform,false);
            }
            // One order above the fish, so the marker draws over the body.
            suodingObj.transform.GetComponent<Renderer>().sortingOrder = fishOrder+1;

            long lockTimeEnd = NetObjMgr.Instance.GetMainRole().GetLong("LockEnd");
            //锁鱼计时器时间大于0，正在锁定的鱼
            if (lockTimeEnd > 0 && GunMgr.Get().lockFish == null && rate >= 60)
            {
                suodingObj.SetActive(true);
                
            }
            else
            {
                suodingObj.SetActive(false);
            }

        }



        /// <summary>
        /// 雷龙关节
        /// </summary>
        /// <returns></returns>
        public GameObject LeilongSuoDingParent()
        {
            // Unity's bool check on a GameObject is false when it is null or destroyed, so unset
            // joints are skipped.
            if (join1)
            {
                // Tests world position against limitX, not curLimitX and localPosition as
                // CheckOutScreen does. For example, with limitX 10 and join1 at x 12, the search
                // moves on to join4.
                if (Mathf.Abs(join1.transform.position.x) < ResolutionMgr.Get().limitX)
                {
                    if (Mathf.Abs(join1.transform.position.y) < ResolutionMgr.Get().limitY * ResolutionMgr.Get().adaptionScaleY)
                    {
                        return join1;
                    }
                }
            }
            if (join4)
            {
                if (Mathf.Abs(join4.transform.position.x) < ResolutionMgr.Get().limitX)
                {
                    if (Mathf.Abs(join4.transform.position.y) < ResolutionMgr.Get().limitY * ResolutionMgr.Get().adaptionScaleY)
                    {

                        return join4;
                    }
                }
            }
            if (join7)
            {
                if (Mathf.Abs(join7.transform.position.x) < ResolutionMgr.Get().limitX)
                {
                    if (Mathf.Abs(join7.transform.position.y) < ResolutionMgr.Get().limitY * ResolutionMgr.Get().adaptionScaleY)
                    {

                        return join7;
                    }
                }
            }
            if (join11)
            {
                if (Mathf.Abs(join11.transform.position.x) < ResolutionMgr.Get().limitX)
                {
                    if (Mathf.Abs(join11.transform.position.y) < ResolutionMgr.Get().limitY * ResolutionMgr.Get().adaptionScaleY)
                    {

                        return join11;
                    }
                }
            }
            if (join17)
            {
                if (Mathf.Abs(join17.transform.position.x) < ResolutionMgr.Get().limitX)
                {
                    if (Mathf.Abs(join17.transform.position.y) < ResolutionMgr.Get().limitY * ResolutionMgr.Get().adaptionScaleY)
                    {

                        return join17;
                    }
                }
            }
            // When no joint is inside the limits, the marker falls back to join1.
            return join1;

        }


    }
}
