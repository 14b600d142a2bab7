using UnityEngine;

/// <summary> Менеджер игровых переменных </summary>
public class MainManager : Singleton< MainManager >{

    /// <summary> Количество собранных монет </summary>
    int _coinNumber;
    /// <summary> Количество метров пройденных </summary>
    float _meterNumber;
   /// <summary> Количество литров пройденных </summary>
    float _leterNumber;
    /// <summary> Количество очков собранных </summary>
    float _scoreNumber;

    /// <summary> Переменная для чекпоинтов </summary>
    int _checkPoint; 
     /// <summary> Переменная для определения количества чекпоинтов для выплаты расхода воды </summary>
    int _checkPointTemp;

    /// <summary> Переменные для вывода баннера </summary>
    float _maxMetersEndls1;
    /// <summary> Переменная для вывода баннера </summary>
    int _checkPointCity;
    /// <summary> Переменная для вывода баннера </summary>
    int _checkPointForest;
    /// <summary> Переменная для вывода баннера </summary>
    int _checkPointSubway;

    /// <summary> Чувствительность наклона </summary>
    float _sliderTilt;






    /// <summary> Количество собранных монет </summary>
    public int CoinNumber {
        get {
            return _coinNumber;
        }
        set {
            // Every setter here stores the value as given, with no range check; a negative count
            // is kept. Nothing in this class writes to PlayerPrefs, so saving is up to callers.
            this._coinNumber = value;
        }
    }
    /// <summary> Количество метров пройденных </summary>
    public float MeterNumber {
        get {
            return _meterNumber;
        }
        set {
            // Float, so fractions of a metre are kept between updates.
            this._meterNumber = value;
        }
    }
    /// <summary> Количество литров пройденных </summary>
    public float LeterNumber {
        get {
            return _leterNumber;
        }
        set {
            this._leterNumber = value;
        }
    }
    /// <summary> Количество очков собранных </summary>
    public float ScoreNumber {
        get {
            return _scoreNumber;
        }
        set {
            this._scoreNumber = value;
        }
    }


     /// <summary> Переменная для чекпоинтов </summary>
    public int CheckPoint {
        get {
            return _checkPoint;
        }
        set {
            // CheckPoint and CheckPointTemp are separate counters; setting one never changes the
            // other.
            this._checkPoint = value;
        }
    }
    /// <summary> Переменная для определения количества чекпоинтов для выплаты расхода воды </summary>
    public int CheckPointTemp {
        get {
            return _checkPointTemp;
        }
        set {
            this._checkPointTemp = value;
        }
    }




    /// <summary> Переменные для вывода баннера </summary>
    public float MaxMetersEndls1 {
        get {
            return _maxMetersEndls1;
        }
        set {
            // Float like MeterNumber, so it can hold a fractional distance, while the three
            // checkpoint counters below are whole numbers.
            this._maxMetersEndls1 = value;
        }
    }
    /// <summary> Переменная для вывода баннера </summary>
    public int CheckPointCity {
        get {
            return _checkPointCity;
        }
        set {
            this._checkPointCity = value;
        }
    }
    /// <summary> Переменная для вывода баннера </summary>
    public int CheckPointForest {
        get {
            return _checkPointForest;
        }
        set {
            this._checkPointForest = value;
        }
    }
    /// <summary> Переменная для вывода баннера </summary>
    public int CheckPointSubway {
        get {
            return _checkPointSubway;
        }
        set {
            this._checkPointSubway = value;
        }
    }

    
     /// <summary> Чувствительность наклона </summary>
    public float SliderTilt {
        get {
            return _sliderTilt;
        }
        set {
            // SettingsManager.SliderTilt sets this and then saves the same value under "Tilt";
            // setting it directly here leaves the saved value unchanged.
            this._sliderTilt = value;
        }
    }
}
