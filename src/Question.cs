/*
 * Defines the quiz question record: a prompt, one correct answer, wrong answers and sprites, all
 * set through a single constructor. Thirteen subclasses follow. Each adds only a constructor that
 * passes its four arguments straight to the base, so instances differ only by their runtime type.
 */
using UnityEngine;



public class Question
{
	public string question;
	public string goodAnswer;
	/// <summary>
	/// Both three-element initializers are replaced by whatever the constructor receives, so the
	/// real lengths depend on the caller.
	/// </summary>
	public string[] badAnswers=new string[3];
    public Sprite[] questionImages = new Sprite[3];
    
 /// <summary>
 /// No argument is checked; null or differently sized arrays are stored as given.
 /// </summary>
 public Question(string _question, string _goodAnswer,string[] _badAnswers,Sprite[] _questionImage)
	{
		question = _question;
		goodAnswer = _goodAnswer; 
		// Arrays are stored by reference, not copied, so later changes to the caller's arrays show
		// up in this question.
		badAnswers = _badAnswers;
        questionImages = _questionImage;

	} 
}
/// <summary>
/// Like each subclass below, this class has no fields or overrides; code can tell the groups apart
/// only by type checks such as is or GetType.
/// </summary>
public class QuestionBlowek : Question
{
    public QuestionBlowek(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
public class QuestionBoxdel : Question
{
    public QuestionBoxdel(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
public class QuestionDubiel : Question
{
    public QuestionDubiel(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
public class QuestionGimper : Question
{
    public QuestionGimper(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
public class QuestionGonciarz : Question
{
    public QuestionGonciarz(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
public class QuestionIsamu : Question
{
    public QuestionIsamu(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
public class QuestionIzak : Question
{
    public QuestionIzak(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
public class QuestionKrzychuGolonka : Question
{
    public QuestionKrzychuGolonka(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
public class QuestionLITTLEMOOONSTER96 : Question
{
    public QuestionLITTLEMOOONSTER96(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
public class QuestionMowiacInaczej : Question
{
    public QuestionMowiacInaczej(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
public class QuestionRezi : Question
{
    public QuestionRezi(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
public class QuestionRojo : Question
{
    public QuestionRojo(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
public class QuestionStuu : Question
{
    public QuestionStuu(string _question, string _goodAnswer, string[] _badAnswers, Sprite[] _questionImage) : base(_question, _goodAnswer, _badAnswers, _questionImage) { }
}
