/// <summary>
/// Plain enums for title, tutorial and weather states; WeatherType.Max equals five.
/// </summary>
public enum TitleState {
	Logo,
	TitleMenu,
	Credit,
	Opening,
	Ending,
	StageSelect,
	DifficultSelect,
};

public enum TutorialState {
	Menu,
	Try,
	Clear,
};

public enum WeatherType {
	None,
	Sunny,
	Rain,
	Snow,
	Snowstorm,
	Max,
};
