// Stands in for DOTween's shortcut extensions (DG.Tweening): transform, material, sprite, image and anchor tweens.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>
        /// DOTween's DOMove, DOLocalMove, DOLocalMoveX and DOAnchorPosY each take an optional
        /// snapping flag that rounds the tweened values to whole numbers. These stubs have no such
        /// parameter, so DOLocalMoveY is the only shortcut here that can snap.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 s = target.position;
                return e => target.position = s + (endValue - s) * e;
            });
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 s = target.localPosition;
                return e => target.localPosition = s + (endValue - s) * e;
            });
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float s = target.localPosition.x;
                return e =>
                {
                    Vector3 p = target.localPosition;
                    p.x = s + (endValue - s) * e;
                    target.localPosition = p;
                };
            });
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, duration, () =>
            {
                float s = target.localPosition.y;
                return e =>
                {
                    Vector3 p = target.localPosition;
                    p.y = s + (endValue - s) * e;
                    if (snapping)
                        p.y = (float)System.Math.Round(p.y);
                    target.localPosition = p;
                };
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 s = target.localScale;
                return e => target.localScale = s + (endValue - s) * e;
            });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        // Fast turns each axis the short way; FastBeyond360 goes through the given angles as they are.
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 s = target.localEulerAngles;
                Vector3 end = endValue;
                if (mode == RotateMode.Fast)
                    end = s + new Vector3(Turn(s.x, end.x), Turn(s.y, end.y), Turn(s.z, end.z));
                return e => target.localEulerAngles = s + (end - s) * e;
            });
        }

        public static Tweener DOColor(this Material target, Color endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Color s = target.color;
                return e => target.color = s + (endValue - s) * e;
            });
        }

        static float Turn(float from, float to)
        {
            float d = (to - from) % 360f;
            if (d > 180f)
                d -= 360f;
            else if (d < -180f)
                d += 360f;
            return d;
        }
    }

    public static class ShortcutExtensions43
    {
        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Color s = target.color;
                return e => target.color = s + (endValue - s) * e;
            });
        }
    }

    public static class ShortcutExtensions46
    {
        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float s = target.anchoredPosition.y;
                return e => target.anchoredPosition = new Vector2(target.anchoredPosition.x, s + (endValue - s) * e);
            });
        }

        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float s = target.color.a;
                return e =>
                {
                    Color c = target.color;
                    c.a = s + (endValue - s) * e;
                    target.color = c;
                };
            });
        }
    }
}
