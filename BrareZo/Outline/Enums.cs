namespace BrareZo
{
	// 달력 표시 언어
	public enum CalendarLanguage
	{
	}

	// 체크박스 표시 모드
	public enum CheckBoxViewMode
	{
	}

	// 체크박스 크기
	public enum CheckBoxSize
	{
	}

	// 삼각형 버튼 방향
	public enum TriangleDirection
	{
	}

	// 프로그래스바 표시 모드
	public enum ProgressBarViewMode
	{
	}

	// 슬라이더바 표시 모드
	public enum SliderBarViewMode
	{
	}

	// 시계 표시 언어
	public enum ClockLanguage
	{
	}
}
