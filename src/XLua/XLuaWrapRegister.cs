/*
 * Fills ObjectTranslator.WrapRegistrations with one entry per wrapped type, mapping that type to
 * its wrap class's __Register method.
 */
namespace XLua.CSObjectWrap
{
    // 生成的注册表: 有wrap的类型 -> wrap的__Register, 在创建LuaEnv之前调用
    public static class XLuaWrapRegister
    {
        public static void Init()
        {
            // Assigning through the indexer overwrites, so a second Init replaces entries instead
            // of throwing. XLuaMain.Init calls this right before new LuaEnv.
            ObjectTranslator.WrapRegistrations[typeof(BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)] = BansheeGzBGSplineComponentsBGCcCursorObjectRotateWrap.__Register;
            ObjectTranslator.WrapRegistrations[typeof(BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)] = BansheeGzBGSplineComponentsBGCcCursorChangeLinearWrap.__Register;
            ObjectTranslator.WrapRegistrations[typeof(BansheeGz.BGSpline.Components.BGCcMath)] = BansheeGzBGSplineComponentsBGCcMathWrap.__Register;
            ObjectTranslator.WrapRegistrations[typeof(BansheeGz.BGSpline.Curve.BGCurveBaseMath)] = BansheeGzBGSplineCurveBGCurveBaseMathWrap.__Register;
            ObjectTranslator.WrapRegistrations[typeof(BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum)] = BansheeGzBGSplineCurveBGCurvePointFieldTypeEnumWrap.__Register;
            ObjectTranslator.WrapRegistrations[typeof(BansheeGz.BGSpline.Curve.BGCurvePoint)] = BansheeGzBGSplineCurveBGCurvePointWrap.__Register;
            ObjectTranslator.WrapRegistrations[typeof(BansheeGz.BGSpline.Curve.BGCurve)] = BansheeGzBGSplineCurveBGCurveWrap.__Register;
            // Wrap names are the type's full name without dots plus "Wrap", e.g.
            // NorvaBex.GameClient.AssetUtil becomes NorvaBexGameClientAssetUtilWrap.
            ObjectTranslator.WrapRegistrations[typeof(DragonMgr)] = DragonMgrWrap.__Register;
            ObjectTranslator.WrapRegistrations[typeof(NorvaBex.GameClient.AssetUtil)] = NorvaBexGameClientAssetUtilWrap.__Register;
            ObjectTranslator.WrapRegistrations[typeof(NorvaBex.GameClient.AssetsUpdater)] = NorvaBexGameClientAssetsUpdaterWrap.__Register;
        }
    }
}
