/*
 * Returns the model's own transform as its body; null for None or no model.
 */
using UnityEngine;

public static class ModelTypeExt {

	// マテリアルを受け持つモデルの本体を取得
	public static Transform GetBody(this ModelType type, GameObject model)
	{
		if(type == ModelType.None || !model) return null;

		return model.transform;
	}
}
