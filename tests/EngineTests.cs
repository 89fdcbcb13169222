/*
 * Checks the text formatters and the tween helper, using the base class's scene only to run
 * frames.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class EngineTests : SceneTest {
	
	[Fact]
	public void PriceGroupsDigitsAndLargeCurrencyShortens(){
		Assert.Equal("<color=#DFC960>x</color>", TT.blue("x"));
		Assert.Equal("1,234,567", TT.price(1234567));
		Assert.Equal("1.2m", TT.formatLargeCurrency(1234567));
		Assert.Equal("1k", TT.formatLargeCurrency(1000));
		Assert.Equal("999", TT.formatLargeCurrency(999));
		// Separators follow the current culture; the base constructor resets it to invariant
		// before each test.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		Assert.Equal("1.234.567", TT.price(1234567));
		Assert.Equal("1,2m", TT.formatLargeCurrency(1234567));
	}
	
	[Fact]
	public void TweenEasesToEndThenSwingsAndRemovesItself(){
		List<float> values = new List<float>();
		Tweenie tweenie = Tweenie.makeTweenie();
		tweenie.tween(0, 100, values.Add);
		Host.Frames(81);
		Assert.Equal(68, values.Count);
		// The first value is 100 - cos(4°) * 100, about 0.24, so the ease starts slowly. The next
		// 22 rise to exactly 100, later ones swing above and below it, and the last settles on 100
		// before the tween object is destroyed.
		Assert.Equal(100 - Mathf.Cos(4 * Mathf.Deg2Rad) * 100, values[0], 3);
		Assert.Equal(values.Take(23).OrderBy(v => v), values.Take(23));
		Assert.Equal(100, values[22], 3);
		Assert.Contains(values.Skip(23), v => v > 100.5f);
		Assert.Contains(values.Skip(23), v => v < 99.5f);
		Assert.Equal(100, values.Last(), 3);
		Assert.False(tweenie);
	}
	
	[Fact]
	public void SetPosMovesXOrFlooredYOrScale(){
		Tweenie tweenie = Tweenie.makeTweenie();
		tweenie.tweenable = new GameObject();
		tweenie.setPos(2.5f);
		Assert.Equal(2.5f, tweenie.tweenable.transform.localPosition.x);
		tweenie.xMode = false;
		tweenie.setPos(3.7f);
		// The expected (2, 3, 0) has the earlier x of 2.5 floored to 2 as well as the new 3.7
		// floored to 3.
		Assert.Equal(new Vector3(2, 3, 0), tweenie.tweenable.transform.localPosition);
		tweenie.scaleMode = true;
		tweenie.setPos(5);
		// An input of 5 is expected to give a scale of 0.5 on every axis.
		Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), tweenie.tweenable.transform.localScale);
	}
}
