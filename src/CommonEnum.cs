// 共通列挙型の名前空間
namespace Common.Enum
{
	// Unity 4のコンパイラは型の無い名前空間を解決しないため、型を一つ置く
	public enum CommonEnumMarker
	{
		None = 0,
	}
}
