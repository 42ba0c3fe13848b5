/*
 * Builds a goods record from a JSON string. Analysic maps the fields goodId, desc, goodsType and
 * price onto the properties through the Utilss JsonObject readers. A missing or unparsable number
 * becomes -1 and a missing description becomes empty text.
 */
using SimpleJson;
using UnityEngine;

// 商品模板数据
public class GoodsTemplate {
    public int ID { get; private set; }
    public string Desc { get; private set; }
    public int MallItemType { get; private set; }
    public int Price { get; private set; }

    public GoodsTemplate() {}

    public void Analysic(string json) {
        var jobj = SimpleJson.SimpleJson.DeserializeObject<JsonObject>(json);

        ID = jobj.GetInt("goodId", -1);
        Desc = jobj.GetString("desc", string.Empty);
        MallItemType = jobj.GetInt("goodsType", -1);
        Price = jobj.GetInt("price", -1);
    }

    public void Analytic(JsonObject jsonObj) {
	    var queryObj = jsonObj.GetJson("queryObj");
    }
}
